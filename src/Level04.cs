/*
 * Runs a road-sign level. Clicking the sign toggles mainRoad, swapping its sprite and setting an
 * Animator bool. Clicking the car ends the level: it wins if the sign currently shows main road,
 * and otherwise plays an accident and loses. Both outcomes unregister the handlers before the
 * delayed result.
 */
using UnityEngine;

namespace jalrato
{
public class Level04 : MonoBehaviour, IEventListener
{
    public Sprite mainroad;
    public Sprite giveway;
    public Sprite trollface;
    public SpriteRenderer faceInWindow;
    public SpriteRenderer sign;
    public Animator animator;

    /// <summary>
    /// Starts false, meaning give way, so a car click before any sign click loses.
    /// </summary>
    bool mainRoad;

    public void Start()
    {
        AddEventHandlers();
    }

    public void OnDestroy()
    {
        RemoveEventHandlers();
    }

    public void AddEventHandlers()
    {

        EventDispatcher.Instance.AddEventHandler("carclicked", OnCarClicked);
        EventDispatcher.Instance.AddEventHandler("signclicked", OnSignClicked);
    }

    public void RemoveEventHandlers()
    {
        EventDispatcher.Instance.RemoveEventHandler("carclicked", OnCarClicked);
        EventDispatcher.Instance.RemoveEventHandler("signclicked", OnSignClicked);
    }

    void OnCarClicked(System.EventArgs args)
    {
        if (!mainRoad)
        {
            animator.SetBool("accident", true);
            RemoveEventHandlers();
            EventDispatcher.Instance.DelayedDispatch("lose", 2f);
        }
        else
        {
            animator.Play("win");
            RemoveEventHandlers();
            EventDispatcher.Instance.DelayedDispatch("win", 2f);
        }
    }

    void OnSignClicked(System.EventArgs args)
    {
        // Each click flips the state; an odd number of sign clicks leaves mainRoad true.
        mainRoad = !mainRoad;
        if (mainRoad)
        {
            sign.sprite = mainroad;
            animator.SetBool("mainroad", true);
        }
        else
        {
            sign.sprite = giveway;
            animator.SetBool("giveway", true);
        }
    }
}
}
