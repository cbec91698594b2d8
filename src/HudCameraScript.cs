using UnityEngine;
using UnityEngine.SceneManagement;

[System.Serializable]
public class Level {
	public Transform[] checkPoints;
	public Transform EndPoint;
}

public class HudCameraScript : MonoBehaviour {

	public static HudCameraScript instance;

	public GameObject Loader;

	// The HUD timer: each checkpoint adds 30 to it.
	public float mytime;

	public Level[] levels;

	void Awake () {
		instance = this;
	}

	public void LevelComplete () {
		// The whole seconds left go under "Time", and "GameOver" tells the Game Over scene that the
		// level was completed.
		PlayerPrefs.SetInt ("Time", (int)mytime);
		PlayerPrefs.SetString ("GameOver", "LevelComplete");
		Loader.SetActive (true);
		SceneManager.LoadSceneAsync ("Game Over");
	}
}
