using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace jalrato
{
/// <summary>
/// The game's one event hub: handlers added under a name are called on each dispatch of it. It lives
/// on an object of its own, kept between scenes, so that a delayed dispatch can wait on game time.
/// </summary>
public class EventDispatcher : MonoBehaviour
{
    static EventDispatcher instance;

    readonly Dictionary<string, List<System.Action<System.EventArgs>>> handlers = new Dictionary<string, List<System.Action<System.EventArgs>>>();

    public static EventDispatcher Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new GameObject("EventDispatcher").AddComponent<EventDispatcher>();
                DontDestroyOnLoad(instance.gameObject);
            }
            return instance;
        }
    }

    public void AddEventHandler(string name, System.Action<System.EventArgs> handler)
    {
        List<System.Action<System.EventArgs>> list;
        if (!handlers.TryGetValue(name, out list))
            handlers[name] = list = new List<System.Action<System.EventArgs>>();
        list.Add(handler);
    }

    public void RemoveEventHandler(string name, System.Action<System.EventArgs> handler)
    {
        List<System.Action<System.EventArgs>> list;
        if (handlers.TryGetValue(name, out list))
            list.Remove(handler);
    }

    public void Dispatch(string name)
    {
        Dispatch(name, System.EventArgs.Empty);
    }

    /// <summary>
    /// Runs over a copy, so a handler may remove itself or dispatch again while it runs.
    /// </summary>
    public void Dispatch(string name, System.EventArgs args)
    {
        List<System.Action<System.EventArgs>> list;
        if (!handlers.TryGetValue(name, out list))
            return;
        foreach (System.Action<System.EventArgs> handler in list.ToArray())
            handler(args);
    }

    /// <summary>
    /// Dispatches once, after that many seconds of game time.
    /// </summary>
    public void DelayedDispatch(string name, float seconds)
    {
        StartCoroutine(DispatchAfter(name, seconds));
    }

    IEnumerator DispatchAfter(string name, float seconds)
    {
        yield return new WaitForSeconds(seconds);
        Dispatch(name);
    }
}
}
