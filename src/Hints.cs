/*
 * Tracks a hint budget stored through PrefsUtils, so the count persists between sessions.
 */
namespace jalrato
{
class Hints {
	public Hints () {}

	int HintsLeft {
		get { return PrefsUtils.Instance.HintsLeft; }
		set { PrefsUtils.Instance.HintsLeft = value; }
	}

	public bool HasHints {
		get { return HintsLeft > 0; }
	}

	/// <summary>
	/// Spends one hint, then looks up the text under scene + "_hint"; for example, "level03" gives
	/// "level03_hint".
	/// </summary>
	public string GetHint (string scene) {
		HintsLeft --;
		return I18n.Get (scene + "_hint", new string[0]);
	}

	public void AddHint () {
		HintsLeft ++;
	}

}
}
