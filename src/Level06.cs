/*
 * Runs a six-step minefield crossing. Each "minerStep" event carries a column index, which moves
 * the miner one row forward and picks a random mine column from 1 to 5. If the two match, the
 * miner explodes and the level is lost. Otherwise a bomb marker appears in the mine's column, and
 * surviving all six steps wins.
 */
using UnityEngine;
using System.Collections.Generic;

namespace jalrato {
public class Level06 : MonoBehaviour, IEventListener {

	public Transform miner;
	public float centerX;
	public Transform explosion;
	public List<float> minerY = new List<float>();
	public List<float> minerX = new List<float>();
	/// <summary>
	/// minerY, minerX, scales and bombs are indexed by step - 1, so each list needs at least
	/// maxSteps entries.
	/// </summary>
	public List<float> scales = new List<float>();
	
	int step = 0;
	bool end = false;
	public List<GameObject> bombs = new List<GameObject>();

	int maxSteps = 6;
	
	// Use this for initialization
	void Start () {
		AddEventHandlers();
	}
	
	void OnDestroy () {
		RemoveEventHandlers();
	}


	void Step(int index)
	{
		if (end)
			return;

		step ++;
		if (step > maxSteps)
			return;

		int minotaur = Random.Range(1, 6);
		Vector3 position = miner.position;
		// The x position is offset from the center column 3; for example, index 5 at step 1 gives
		// centerX + 2 * minerX[0].
		position.x = centerX + (index - 3) * minerX[step - 1];
		position.y = minerY[step - 1];
		miner.position = position;
		float scale = scales[step - 1];
		miner.localScale = new Vector3(scale, scale, scale);
		// The same position is reused for the mine's column; y stays the miner's row.
		position.x = centerX + (minotaur - 3) * minerX[step - 1];
		// Column equality means the explosion spawns at the miner's own position.
		if (minotaur == index) {
			//MONSTER EXPLODES
			Instantiate(explosion, position, Quaternion.identity);
			GetComponent<AudioSource>().Play ();
			miner.gameObject.SetActive(false);
			EventDispatcher.Instance.DelayedDispatch ("lose", 2f);
			end = true;
		} else {
			bombs[step-1].SetActive(true);
			bombs[step-1].transform.position = position;
			if (step == maxSteps) {
				EventDispatcher.Instance.DelayedDispatch ("win", 1f);
				end = true;
			}
		}
	}

	public void AddEventHandlers () {
		EventDispatcher.Instance.AddEventHandler ("minerStep", OnMinerStep);
	}
	public void RemoveEventHandlers () {
		EventDispatcher.Instance.RemoveEventHandler ("minerStep", OnMinerStep);
	}

	void OnMinerStep (System.EventArgs args) {
		int index = (args as IntegerArgs).value;
		Step (index);
	}

}
}
