/*
 * Runs a phone-dial level that is decided by a single call. Digit events append to the display,
 * the remove event deletes the last character, and cancel clears it. The call event wins only when
 * the display is exactly "600613" and otherwise loses. The end flag, set by the first call, makes
 * every handler ignore later input. The handlers stay registered until OnDestroy.
 */
using UnityEngine;
using UnityEngine.UI;

namespace jalrato
{
public class level07 : MonoBehaviour, IEventListener
{
    public Text display;

    /// <summary>
    /// Set by OnCallPhoneNumber, so only the first call produces a result.
    /// </summary>
    bool end = false;

    public void AddEventHandlers()
    {
        EventDispatcher.Instance.AddEventHandler("phoneNumber", OnPhoneNumber);
        EventDispatcher.Instance.AddEventHandler("removePhoneNumber", OnRemovePhoneNumber);
        EventDispatcher.Instance.AddEventHandler("cancelPhoneNumber", OnCancelPhoneNumber);
        EventDispatcher.Instance.AddEventHandler("callPhoneNumber", OnCallPhoneNumber);
    }
    public void RemoveEventHandlers()
    {
        EventDispatcher.Instance.RemoveEventHandler("phoneNumber", OnPhoneNumber);
        EventDispatcher.Instance.RemoveEventHandler("removePhoneNumber", OnRemovePhoneNumber);
        EventDispatcher.Instance.RemoveEventHandler("cancelPhoneNumber", OnCancelPhoneNumber);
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
        if (end)
            return;
        string key = (args as StringArgs).value;

        display.text += key;
    }
    void OnRemovePhoneNumber(System.EventArgs args)
    {
        if (end)
            return;
        // Deleting from an empty display is skipped, because Substring with a negative length
        // would throw.
        if (display.text.Length == 0)
            return;
        display.text = display.text.Substring(0, display.text.Length - 1);
    }
    void OnCancelPhoneNumber(System.EventArgs args)
    {
        if (end)
            return;
        display.text = string.Empty;
    }


    /// <summary>
    /// Unlike Level08, there is no length shortcut; winning needs an exact match at call time.
    /// </summary>
    void OnCallPhoneNumber(System.EventArgs args)
    {
        if (end)
            return;
        if (display.text == "600613")
        {
            EventDispatcher.Instance.Dispatch("win");
        }
        else
        {
            EventDispatcher.Instance.Dispatch("lose");
        }
        end = true;
    }
}
}
