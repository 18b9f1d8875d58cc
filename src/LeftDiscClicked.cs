/*
 * Dispatches "leftDiscClicked", which empties Level09's left disc, whenever OnLeftClick is called.
 */
using UnityEngine;

namespace jalrato {
public class LeftDiscClicked : MonoBehaviour {

	public void OnLeftClick () {
		EventDispatcher.Instance.Dispatch ("leftDiscClicked");
	}
}
}
