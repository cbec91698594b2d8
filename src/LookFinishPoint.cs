using UnityEngine;

public class LookFinishPoint : MonoBehaviour {

	int levelPref;
	// Use this for initialization
	void Start () {
		levelPref = PlayerPrefs.GetInt ("Level");
	}
	
	// Update is called once per frame
	void Update () {
		// Turns toward the current level's end point every frame. The level number is 1-based.
		transform.LookAt (HudCameraScript.instance.levels[levelPref-1].EndPoint.gameObject.transform.position);
	}
}
