/*
 * Loads GamePlay in the background but holds activation. LoadingText ticks once a second, starting
 * after one second, and at ten ticks it starts a two-second wait before the scene may activate.
 */
using UnityEngine;
using System.Collections;

public class LoadingScene : MonoBehaviour {
	float delay = 0;
	AsyncOperation async = null;
	int ticks;
	void Start () {
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		Time.timeScale = 1;
		ticks = 0;
		async = Application.LoadLevelAsync("GamePlay");
		async.allowSceneActivation = false;
		InvokeRepeating ("LoadingText",1f,1f);

		LevelSelection.startDialog ();
	}

	void LoadingText () {
		ticks++;
		Debug.Log (ticks);
		if(ticks == 10){
			StartCoroutine (activateScene());
			CancelInvoke("LoadingText");
		}

	}
	IEnumerator activateScene(){
		yield return new WaitForSeconds(2);

		async.allowSceneActivation = true;
	}
	// Update is called once per frame
	void Update () {
		
	}
}
