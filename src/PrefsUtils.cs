/*
 * Wraps PlayerPrefs in a single shared instance with typed properties for level progress, hints,
 * language and sound. Each setter saves PlayerPrefs immediately. The getters return defaults when
 * a key is absent: "level02" for both level keys, one hint, an empty language and sound on.
 */
using UnityEngine;

public sealed class PrefsUtils {



	private PrefsUtils() {}
	private static readonly PrefsUtils instance = new PrefsUtils();

	public static PrefsUtils Instance {
		get { return instance; }
	}


	public string CurrentLevel {
		get {
			return PlayerPrefs.GetString("currentLevel", "level02");
		}
		set {
			PlayerPrefs.SetString("currentLevel", value);
			PlayerPrefs.Save();
		}
	}

	public string LastUnlocked {
		get {
			return PlayerPrefs.GetString("lastUnlocked", "level02");
		}
		set {
			PlayerPrefs.SetString("lastUnlocked", value);
			PlayerPrefs.Save();
		}
	}

	public int HintsLeft {
		get {
			return PlayerPrefs.GetInt("hintsLeft", 1);
		}
		set {
			PlayerPrefs.SetInt("hintsLeft", value);
			PlayerPrefs.Save();
		}
	}

	public string Language {
		get {
			return PlayerPrefs.GetString("language", string.Empty);
		}
		set {
			PlayerPrefs.SetString("language", value);
			PlayerPrefs.Save();
		}
	}

	public bool Sound {
		get {
			// Sound is stored as the integer 1 or 0, and any stored value other than 1 reads as
			// off.
			return PlayerPrefs.GetInt("sound", 1) == 1;
		}
		set {
			PlayerPrefs.SetInt("sound", value ? 1 : 0);
			PlayerPrefs.Save();
		}
	}

	public void Save () {
		PlayerPrefs.Save();
	}

}
