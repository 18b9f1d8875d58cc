/*
 * Dispatches "removePhoneNumber", which deletes the last dialed character, whenever OnLeftClick is
 * called.
 */
using UnityEngine;

namespace jalrato {
public class RemovePhoneButton : MonoBehaviour {

	public void OnLeftClick () {
		EventDispatcher.Instance.Dispatch ("removePhoneNumber");
	}

}
}
