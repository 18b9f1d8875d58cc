/*
 * Dispatches "clickedposter" with this poster's index for Level01, then prints a console line.
 */
using UnityEngine;

namespace jalrato {
public class PosterClicked : MonoBehaviour {

	public int index = 0;
	
	public void OnLeftClick () {
		EventDispatcher.Instance.Dispatch ("clickedposter", new IntegerArgs (index));
		print ("on left");
	}
}
}
