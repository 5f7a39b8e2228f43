using UnityEngine;

public class GameManager : MonoBehaviour {
	public GameObject panelGameOver;
	public GameObject panelLevelComplete;

	// Both panels stop play; Open_Store and LoadingScene set the time scale back to 1.
	public void GameOverFunc(){
		panelGameOver.SetActive (true);
		Time.timeScale = 0;
	}

	public void levelComplete(){
		panelLevelComplete.SetActive (true);
		Preferences.Instance.Level++;
		Time.timeScale = 0;
	}
}
