/*
 * Dispatches the "bodyclicked" event, handled by Level01, whenever OnLeftClick is called.
 */
using UnityEngine;

namespace jalrato {
public class BodyClicked : MonoBehaviour {

	public void OnLeftClick () {
		EventDispatcher.Instance.Dispatch ("bodyclicked");
	}
}
}
