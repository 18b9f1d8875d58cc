/*
 * Dispatches "foundmarker", which makes Level01 play the marker's "found" animation, on
 * OnLeftClick.
 */
using UnityEngine;

namespace jalrato {
public class FoundMarker : MonoBehaviour {
	public void OnLeftClick () {
		EventDispatcher.Instance.Dispatch ("foundmarker");
	}
}
}
