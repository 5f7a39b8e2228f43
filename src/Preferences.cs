using UnityEngine;

public class Preferences {
	public static readonly Preferences Instance = new Preferences ();

	// Counts from 1, kept in PlayerPrefs so that it outlives scene loads.
	public int Level {
		get { return PlayerPrefs.GetInt ("Level", 1); }
		set {
			PlayerPrefs.SetInt ("Level", value);
			PlayerPrefs.Save ();
		}
	}
}
