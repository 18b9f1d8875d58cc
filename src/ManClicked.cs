/*
 * Dispatches "manClicked", which Level09 handles as a push attempt, on OnLeftClick.
 */
using UnityEngine;

namespace jalrato {
public class ManClicked : MonoBehaviour {

	public void OnLeftClick () {
		EventDispatcher.Instance.Dispatch ("manClicked");
	}
}
}
