/*
 * Tracks the player's progress through the checkpoints of the level number saved under the "Level"
 * pref, and ends the run when a hazard trigger is hit. Each CheckPoint trigger hides the touched
 * checkpoint, adds 30 to the HUD timer, and turns on either the next checkpoint or, after the last
 * one, the level's EndPoint. The GameOver and levelfailed triggers clear the Earning and Time
 * prefs, save a reason string and load the Game Over scene. While compl is set, Update spins the
 * HUD loader.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;

public class LookAtCheckPoint : MonoBehaviour {

	public bool compl;
	int levelPrefs;
	Transform activeCheckPoint;
	int count;

	public bool check;

	bool isGameCompleted;

	public static LookAtCheckPoint instance;

	public float lerpspeed;

	// Use this for initialization
	void Start () {
		Time.timeScale = 1.0f;

		// The level number counts from 1, because every lookup below uses levelPrefs - 1 as the
		// index into HudCameraScript.instance.levels.
		levelPrefs = PlayerPrefs.GetInt ("Level" );

	}
	
	// Update is called once per frame
	void Update () {
		if (compl) {
			// Multiplying by Time.deltaTime turns lerpspeed into degrees per second, so the spin
			// speed does not depend on frame rate.
			HudCameraScript.instance.Loader.transform.GetChild (0).transform.Rotate(Vector3.up*lerpspeed*Time.deltaTime);
		}

	}
	void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.tag == "CheckPoint" ) {

			other.gameObject.SetActive (false);
			Debug.Log ("is triggerd");
			count++;
			HudCameraScript.instance.mytime += 30;



			// After the Nth pickup, count is N. With three checkpoints, the third pickup makes
			// count equal to Length and the EndPoint is shown. After the first pickup, count 1 is
			// the index of the next checkpoint to show.
			if (count == HudCameraScript.instance.levels [levelPrefs - 1].checkPoints.Length) {

				HudCameraScript.instance.levels [levelPrefs - 1].EndPoint.gameObject.SetActive (true);

			} else {

				HudCameraScript.instance.levels [levelPrefs - 1].checkPoints [count].gameObject.SetActive (true);

			}




		}

		if (other.gameObject.tag == "EndPoint") {

		}

		if (other.gameObject.tag == "GameOver") {

			Debug.Log ("okie");

			PlayerPrefs.SetInt ("Earning", 0);
			PlayerPrefs.SetInt ("Time", 0);


			// The Game Over scene gets "Crash" here and "levelfailed" in the branch below, so this
			// string records which way the run ended.
			PlayerPrefs.SetString ("GameOver", "Crash");


			SceneManager.LoadSceneAsync ("Game Over");
		}
		if (other.gameObject.tag == "levelfailed") {
		
			Debug.Log ("levelFailed");
			PlayerPrefs.SetInt ("Earning", 0);
			PlayerPrefs.SetInt ("Time", 0);
			PlayerPrefs.SetString ("GameOver", "levelfailed");


			SceneManager.LoadSceneAsync ("Game Over");

		
		}
	}

	IEnumerator waitforlevelComplete()
	{
		yield return new WaitForSeconds (3.5f);

		HudCameraScript.instance.LevelComplete ();

	}

	IEnumerator rigidbodycycle()
	{
		yield return new WaitForSeconds (0.5f);

		StartCoroutine (waitforlevelComplete ());
	}

}
