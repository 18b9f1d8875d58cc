/*
 * Runs a phone-dial level with three ways through. Digits from PhoneButton are appended to the
 * display, and the last one can be deleted. Calling wins only if the display is exactly
 * "1234567890" and otherwise loses. Separately, typing 26 or more characters wins at once. Both
 * the win paths and the call path unregister the handlers, so no further input is taken.
 */
using UnityEngine;
using UnityEngine.UI;

namespace jalrato
{
public class Level08 : MonoBehaviour, IEventListener
{
    public Text display;



    public void AddEventHandlers()
    {
        EventDispatcher.Instance.AddEventHandler("phoneNumber", OnPhoneNumber);
        EventDispatcher.Instance.AddEventHandler("removePhoneNumber", OnRemovePhoneNumber);
        EventDispatcher.Instance.AddEventHandler("callPhoneNumber", OnCallPhoneNumber);
    }
    public void RemoveEventHandlers()
    {
        EventDispatcher.Instance.RemoveEventHandler("phoneNumber", OnPhoneNumber);
        EventDispatcher.Instance.RemoveEventHandler("removePhoneNumber", OnRemovePhoneNumber);
        EventDispatcher.Instance.RemoveEventHandler("callPhoneNumber", OnCallPhoneNumber);
    }

    void Start()
    {
        AddEventHandlers();
    }
    void OnDestroy()
    {
        RemoveEventHandlers();
    }

    void OnPhoneNumber(System.EventArgs args)
    {
        string key = (args as StringArgs).value;
        display.text += key;
        // Length is checked after the append, so the keypress that brings the text to 26
        // characters triggers the win.
        if (display.text.Length >= 26)
        {
            EventDispatcher.Instance.Dispatch("win");
            RemoveEventHandlers();
        }
    }
    void OnRemovePhoneNumber(System.EventArgs args)
    {
        // An empty display is left alone, because Substring with length -1 would throw.
        if (display.text.Length == 0)
            return;
        display.text = display.text.Substring(0, display.text.Length - 1);
    }
    /// <summary>
    /// Any call ends the level; the comparison is an exact string match with no trimming.
    /// </summary>
    void OnCallPhoneNumber(System.EventArgs args)
    {
        if (display.text == "1234567890")
        {
            EventDispatcher.Instance.Dispatch("win");
        }
        else
        {
            EventDispatcher.Instance.Dispatch("lose");
        }
        RemoveEventHandlers();
    }
}
}
