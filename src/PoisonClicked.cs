/*
 * Dispatches "poisonclicked", which advances Level02's plant stage, whenever OnLeftClick is
 * called.
 */
using UnityEngine;

namespace jalrato {
public class PoisonClicked : MonoBehaviour {
	
	public void OnLeftClick () {
		EventDispatcher.Instance.Dispatch ("poisonclicked");
	}
}
}
