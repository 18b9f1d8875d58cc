/*
 * Dispatches "waterclicked", which Level02 treats as watering the plant, on OnLeftClick.
 */
using UnityEngine;

namespace jalrato {
public class TeapotClicked : MonoBehaviour {

	public void OnLeftClick () {
		EventDispatcher.Instance.Dispatch ("waterclicked");
	}
	
}
}
