/*
 * Dispatches "hammerfound", which wins Level03 once its top is open, on OnLeftClick.
 */
using UnityEngine;

namespace jalrato {
public class HammerClicked : MonoBehaviour {

	public void OnLeftClick () {
		EventDispatcher.Instance.Dispatch ("hammerfound");
	}
}
}
