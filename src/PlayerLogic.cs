using UnityEngine;

public class PlayerLogic : MonoBehaviour {
	// The scene car that the character last walked into; BtnSwitchControls drives it.
	public static GameObject carToUse;

	void OnTriggerEnter(Collider other){
		if (other.CompareTag ("Car")) {
			carToUse = other.gameObject;
		}
	}
}
