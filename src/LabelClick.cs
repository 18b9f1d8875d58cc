/*
 * Dispatches "labelclicked", counted by Level05 toward its tenth-click win, on OnLeftClick.
 */
using UnityEngine;

namespace jalrato {
public class LabelClick : MonoBehaviour {

	public void OnLeftClick () {
		EventDispatcher.Instance.Dispatch ("labelclicked");
	}
}
}
