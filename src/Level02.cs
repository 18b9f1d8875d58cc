/*
 * Runs a plant level in which each teapot or poison click advances plantStage by one and picks the
 * next plant animation. Poison wins only as the third action, meaning after exactly two waterings.
 * Poison earlier loses, and so does a third watering. The lost and win flags ignore any click
 * after the result is decided.
 */
using UnityEngine;

namespace jalrato {
public class Level02 : MonoBehaviour, IEventListener {

	public Animator PooringAnimator;
	public Animator PlantAnimator;
	
	int plantStage = 0;
	bool lost;
	bool win;
	
	void Start () {
		AddEventHandlers ();
	}
	void OnDestroy () {
		RemoveEventHandlers ();
	}

	public void AddEventHandlers () {
		EventDispatcher.Instance.AddEventHandler ("poisonclicked", OnPoisonClicked);
		EventDispatcher.Instance.AddEventHandler ("waterclicked", OnWaterClicked);
	}
	public void RemoveEventHandlers () {
		EventDispatcher.Instance.RemoveEventHandler ("poisonclicked", OnPoisonClicked);
		EventDispatcher.Instance.RemoveEventHandler ("waterclicked", OnWaterClicked);		
	}
	
	public void OnPoisonClicked (System.EventArgs args) {
		if (lost || win)
			return;
		PooringAnimator.Play ("poison");
		// The increment happens before the name is built; for example, a poison click after two
		// waterings plays "plant3poisoned" and wins.
		PlantAnimator.Play ("plant" + (++plantStage) + "poisoned");
		if (plantStage == 3) {
			win = true;
			EventDispatcher.Instance.DelayedDispatch ("win", 2f);
		} else {
			lost = true;
			EventDispatcher.Instance.DelayedDispatch ("lose", 2f);
		}
	}
	
	public void OnWaterClicked (System.EventArgs args) {
		if (lost || win)
			return;
		PooringAnimator.Play ("teapot");
		PlantAnimator.Play ("plant" + (++plantStage));
		if (plantStage == 3) {
			lost = true;
			EventDispatcher.Instance.DelayedDispatch ("lose", 2f);
		}
	}
}
}
