/*
 * Switches the player between walking a character and driving a car, swapping cameras, audio
 * listeners, buttons and UI object groups to match. btnSwitchPressState stores the requested state
 * and switchControls acts on it. State 1 puts the character at the car's door. State 2 moves the
 * driven car onto PlayerLogic.carToUse and hides that one. Camera handover runs in coroutines, so
 * the car camera takes over half a second after entering.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System.Collections.Generic;

public class BtnSwitchControls : MonoBehaviour {
	
	public Camera camCharacter;
	public Camera camCar;
	public GameObject character;
	public GameObject car;
	public Button btnCharacter;
	public Button btnCar;
	public List<GameObject> charObjects;
	public List<GameObject> carObjects = new List<GameObject>();
	/// <summary>
	/// Starts at 1 (on foot); only 1 and 2 have a case in switchControls, and any other value does
	/// nothing.
	/// </summary>
	private int playerState = 1;

	/// <summary>
	/// The scene car that car currently stands in for; on the next entry it is shown again where
	/// car was parked.
	/// </summary>
	private GameObject oldCar;
	// Use this for initialization
	void Start () {
		UISwitching (1);
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetKeyDown(KeyCode.U)){
			Application.LoadLevel(Application.loadedLevel);
		}
	}

	private void switchControls(){
		switch (playerState) {
		case 1 : 
			// Requires a child named "carDoor" under car.
			character.transform.position = car.transform.FindChild("carDoor").transform.position;
			character.transform.rotation = car.transform.FindChild("carDoor").transform.rotation;
			// A pending switchLateCar must not hand the camera back to the car.
			StopAllCoroutines();
			// Even a zero-second wait delays the camera change by at least one frame.
			StartCoroutine(switchLateCharacter());
			btnCharacter.gameObject.SetActive(false);
			btnCar.gameObject.SetActive(true);
			character.SetActive (true);
			car.GetComponent<UnitySampleAssets.Vehicles.Car.CarUserControl>().enabled = false;
			UISwitching (1);
			break;
		case 2:
			// On first entry oldCar is null, so nothing is restored; later entries put the
			// previous car back at car's position.
			if(oldCar){
				oldCar.transform.position = car.transform.position;
				oldCar.transform.rotation = car.transform.rotation;
				oldCar.SetActive(true);
			}
			oldCar = PlayerLogic.carToUse;
			car.transform.position = PlayerLogic.carToUse.transform.position;
			car.transform.rotation = PlayerLogic.carToUse.transform.rotation;
			PlayerLogic.carToUse.SetActive(false);
			car.SetActive(true);
			btnCharacter.gameObject.SetActive(true);
			btnCar.gameObject.SetActive(false);
			StartCoroutine(switchLateCar());
		
			character.SetActive (false);
			car.GetComponent<UnitySampleAssets.Vehicles.Car.CarUserControl>().enabled = true;
			UISwitching (2);
			

			break;
		}
     }

	/// <summary>
	/// State 1 shows charObjects and hides carObjects, state 2 does the reverse, and other values
	/// change nothing.
	/// </summary>
	public void UISwitching(int state){
		switch(state){
		case 1:
			foreach (GameObject chars in(charObjects)) {
				chars.SetActive(true);
			}
			foreach (GameObject cars in(carObjects)) {
				cars.SetActive(false);
			}
			break;
		case 2:
			foreach (GameObject chars in(charObjects)) {
				chars.SetActive(false);
			}
			foreach (GameObject cars in(carObjects)) {
				cars.SetActive(true);
			}
			break;


		}
	}
	
	IEnumerator switchLateCharacter(){
		yield return new WaitForSeconds(0f);
		camCharacter.enabled = true;
		camCar.enabled = false;
		camCharacter.GetComponent<AudioListener>().enabled = true;
		camCar.GetComponent<AudioListener>().enabled = false;
	}

	IEnumerator switchLateCar(){
		yield return new WaitForSeconds(0.5f);
		camCharacter.enabled = false;
		camCar.enabled = true;
		camCharacter.GetComponent<AudioListener>().enabled = false;
		camCar.GetComponent<AudioListener>().enabled = true;
	}

	public void btnSwitchPressState(int state){
		playerState = state;
		switchControls ();
	}
}
