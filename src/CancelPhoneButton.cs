/*
 * Dispatches "cancelPhoneNumber", which level07 handles by clearing its display, on OnLeftClick.
 */
using UnityEngine;

namespace jalrato {
public class CancelPhoneButton : MonoBehaviour {

	public void OnLeftClick () {
		EventDispatcher.Instance.Dispatch ("cancelPhoneNumber");
	}

}
}
