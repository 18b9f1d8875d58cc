/*
 * Dispatches the "callPhoneNumber" event, handled by level07 and Level08, on OnLeftClick.
 */
using UnityEngine;

namespace jalrato {
public class CallButton : MonoBehaviour {

	public void OnLeftClick () {
		EventDispatcher.Instance.Dispatch ("callPhoneNumber");
	}
}
}
