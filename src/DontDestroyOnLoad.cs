/*
 * Keeps the first instance alive across scene loads; later instances destroy their own object.
 */
using UnityEngine;

public class DontDestroyOnLoad : MonoBehaviour {
	static bool created = false;
	void Awake () {
		Debug.Log ("Dont destroy : " + gameObject.name );
		if (!created) {
			DontDestroyOnLoad(gameObject);
			created = true;
		}
		else
		{
			Destroy(gameObject);
		}
	}
}
