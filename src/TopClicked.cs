/*
 * Dispatches "topclicked", which opens Level03's top once all screws are out, on OnLeftClick.
 */
using UnityEngine;

namespace jalrato {
public class TopClicked : MonoBehaviour {

	public void OnLeftClick () {
		EventDispatcher.Instance.Dispatch ("topclicked");
	}
}
}
