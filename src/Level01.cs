/*
 * Runs a level in which four posters must be crossed out before the body is clicked. The handlers
 * are registered in Start and removed in OnDestroy. Poster clicks carry an IntegerArgs index that
 * picks both an animation state from crosses and a flag in postersCrossed. Clicking the body ends
 * the level, which wins only if every poster was crossed.
 */
using UnityEngine;
using System.Collections.Generic;

namespace jalrato {
public class Level01 : MonoBehaviour, IEventListener {

	public Animator player;
	public Animator marker;
	/// <summary>
	/// Animation state names indexed by poster index; this needs at least four entries to match
	/// postersCrossed.
	/// </summary>
	public List<string> crosses = new List<string>();

	private List<bool> postersCrossed = new List<bool>{ false, false, false, false };



	void Start () {
		AddEventHandlers ();
	}
	void OnDestroy () {
		RemoveEventHandlers ();
	}

	public void AddEventHandlers () {
		EventDispatcher.Instance.AddEventHandler ("clickedposter", OnClickedPoster);
		EventDispatcher.Instance.AddEventHandler ("foundmarker", OnFoundMarker);
		EventDispatcher.Instance.AddEventHandler ("bodyclicked", OnBodyClicked);
	}
	public void RemoveEventHandlers () {
		EventDispatcher.Instance.RemoveEventHandler ("clickedposter", OnClickedPoster);
		EventDispatcher.Instance.RemoveEventHandler ("foundmarker", OnFoundMarker);
		EventDispatcher.Instance.RemoveEventHandler ("bodyclicked", OnBodyClicked);		
	}

	void OnFoundMarker (System.EventArgs args) {
		marker.Play ("found");
	}

	/// <summary>
	/// A cross is drawn only while the marker is in "readyToDraw" and the player is in "running",
	/// and each poster counts once. Repeat clicks on a poster do nothing.
	/// </summary>
	void OnClickedPoster (System.EventArgs args) {
		if (!marker.GetCurrentAnimatorStateInfo (0).IsName ("readyToDraw"))
			return;
		if (!player.GetCurrentAnimatorStateInfo (0).IsName ("running"))
			return;
		int index = (args as IntegerArgs).value;
		if (postersCrossed [index])
			return;
		marker.Play (crosses [index]);
		postersCrossed [index] = true;
	}

	void OnBodyClicked (System.EventArgs args) {
		// Either outcome unregisters the handlers, so further clicks cannot play another animation
		// or dispatch a second result.
		if (!AllCrossed ()) {
			player.Play ("falling");
			EventDispatcher.Instance.DelayedDispatch ("lose", 2f);
			RemoveEventHandlers ();
		} else {
			player.Play ("eating");
			EventDispatcher.Instance.DelayedDispatch ("win", 2f);
			RemoveEventHandlers ();
		}
	}

	bool AllCrossed () {
		foreach (bool crossed in postersCrossed) {
			if (!crossed)
				return false;
		}
		return true;
	}

}
}
