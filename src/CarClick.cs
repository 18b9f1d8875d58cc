/*
 * Dispatches "carclicked", which Level04 resolves as a win or loss, on OnLeftClick.
 */
using UnityEngine;

namespace jalrato
{
public class CarClick : MonoBehaviour
{	
	public void OnLeftClick () {
		EventDispatcher.Instance.Dispatch ("carclicked");
	}
}
}
