/*
 * Dispatches "rightDiscClicked", which empties Level09's right disc, whenever OnLeftClick is
 * called.
 */
using UnityEngine;

namespace jalrato {
public class RightDiscClicked : MonoBehaviour {

	public void OnLeftClick () {
		EventDispatcher.Instance.Dispatch ("rightDiscClicked");
	}
}
}
