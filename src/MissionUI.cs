/*
 * Shows missions[Level - 1] as the briefing, so level 1 reads index 0, and opens or closes the
 * briefing panel.
 */
using UnityEngine;
using UnityEngine.UI;

public class MissionUI : MonoBehaviour {
	public Text txtMission;
	public GameObject panelMission;
	public string[] missions;

	// Use this for initialization
	void Start () {
		txtMission.text = missions [Preferences.Instance.Level - 1];
	}

	public void btnCloseBriefing(){
		panelMission.SetActive (false);
	}

	public void btnOpenBriefing(){
		panelMission.SetActive (true);
	}
}
