/*
 * Dispatches "phoneNumber" carrying this button's key string, then plays its AudioSource.
 */
using UnityEngine;

namespace jalrato {
public class PhoneButton : MonoBehaviour {

	public string key;

	void OnLeftClick () {
		EventDispatcher.Instance.Dispatch ("phoneNumber", new StringArgs (key));
		GetComponent<AudioSource>().Play ();
	}
}
}
