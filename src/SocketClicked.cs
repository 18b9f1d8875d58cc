/*
 * Dispatches "socketclicked", which Level03 animates while its machine is idle, on OnLeftClick.
 */
using UnityEngine;

namespace jalrato {
public class SocketClicked : MonoBehaviour {

	public void OnLeftClick () {
		EventDispatcher.Instance.Dispatch ("socketclicked");
	}
}
}
