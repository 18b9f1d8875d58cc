/*
 * Dispatches "trollclicked", counted by Level05 toward its tenth-click loss, on OnLeftClick.
 */
using UnityEngine;

namespace jalrato {
public class TrollClick : MonoBehaviour {

	public void OnLeftClick () {
		EventDispatcher.Instance.Dispatch ("trollclicked");
	}
}
}
