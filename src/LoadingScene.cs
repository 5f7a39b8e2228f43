using UnityEngine;
using System.Collections;

public class LoadingScene : MonoBehaviour {
	float delay = 0;
	AsyncOperation async = null;
	int dh;
	void Start () {
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		Time.timeScale = 1;
		dh = 0;
		async = Application.LoadLevelAsync("GamePlay");
		// Hold activation: 10 one-second ticks then 2 more seconds, so at least 12 seconds.
		async.allowSceneActivation = false;
		InvokeRepeating ("LoadingText",1f,1f);

		LevelSelection.startDialog ();
	}

	void LoadingText () {
		dh++;
		Debug.Log (dh);
		if(dh == 10){
			StartCoroutine (ch());
			CancelInvoke("LoadingText");
		}

	}
	IEnumerator ch(){
		yield return new WaitForSeconds(2);

		async.allowSceneActivation = true;
	}
	// Update is called once per frame
	void Update () {
		
	}
}
