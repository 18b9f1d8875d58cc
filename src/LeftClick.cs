using UnityEngine;

namespace jalrato {
/// <summary>
/// The click input: turns Unity's click on this object into OnLeftClick for its forwarders.
/// </summary>
public class LeftClick : MonoBehaviour {

	void OnMouseDown () {
		SendMessage ("OnLeftClick");
	}
}
}
