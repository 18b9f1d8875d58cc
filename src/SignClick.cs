/*
 * Dispatches "signclicked" for Level04's toggle, then plays this object's AudioSource on
 * OnLeftClick.
 */
using UnityEngine;

namespace jalrato
{
public class SignClick : MonoBehaviour
{
    void OnLeftClick()
    {
        EventDispatcher.Instance.Dispatch("signclicked");
		GetComponent<AudioSource>().Play ();
    }
}
}
