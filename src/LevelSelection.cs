using UnityEngine;

public class LevelSelection : MonoBehaviour {
	// Shows the device's loading indicator while the level loads.
	public static void startDialog(){
		Handheld.StartActivityIndicator ();
	}
}
