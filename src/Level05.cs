/*
 * Counts clicks on three targets, and whichever counter first reaches ten decides the level. Ten
 * clicks on the troll or on the face make the troll appear, play the AudioSource and schedule
 * "lose". Ten label clicks win. Every outcome unregisters all three handlers, so the other
 * counters stop.
 */
using UnityEngine;

namespace jalrato {
public class Level05 : MonoBehaviour, IEventListener {

	public Animator trollAnimator;
	public Sprite lol;
	public SpriteRenderer face;


	int trollCount;
	int faceCount;
	int labelCount;

	// Use this for initialization
	public void Start () {
		AddEventHandlers();
	}
	
	public void OnDestroy () {
		RemoveEventHandlers();
	}
	
	public void AddEventHandlers () {
		EventDispatcher.Instance.AddEventHandler ("trollclicked", OnTrollClicked);
		EventDispatcher.Instance.AddEventHandler ("faceclicked", OnFaceClicked);
		EventDispatcher.Instance.AddEventHandler ("labelclicked", OnLabelClicked);
	}
	public void RemoveEventHandlers () {
		EventDispatcher.Instance.RemoveEventHandler ("trollclicked", OnTrollClicked);
		EventDispatcher.Instance.RemoveEventHandler ("faceclicked", OnFaceClicked);
		EventDispatcher.Instance.RemoveEventHandler ("labelclicked", OnLabelClicked);
	}

	void OnTrollClicked (System.EventArgs args) {
		trollCount ++;
		// The test is for exactly 10; because the handlers are removed at that point, the count
		// never passes it.
		if (trollCount == 10) {
			trollAnimator.Play ("trollface");
			RemoveEventHandlers ();
			EventDispatcher.Instance.DelayedDispatch ("lose", 2f);
			GetComponent<AudioSource>().Play ();
		}
	}

	void OnFaceClicked (System.EventArgs args) {
		faceCount ++;
		if (faceCount == 10) {
			face.sprite = lol;
			trollAnimator.Play ("trollface");
			RemoveEventHandlers ();
			EventDispatcher.Instance.DelayedDispatch ("lose", 2f);
			GetComponent<AudioSource>().Play ();
		}
	}

	void OnLabelClicked (System.EventArgs args) {
		labelCount ++;
		if (labelCount == 10) {
			RemoveEventHandlers ();
			// This win is dispatched immediately, unlike the delayed two-second losses.
			EventDispatcher.Instance.Dispatch ("win");
		}
	}

}
}
