using UnityEngine;
using UnityEngine.SceneManagement;

// The stand-in's state is static, so the tests run one at a time.
[assembly: Xunit.CollectionBehavior (DisableTestParallelization = true)]

// Each test starts in a fresh scene and builds the objects it needs, wired as the Inspector would.
public abstract class SceneTest {
	protected HudCameraScript hud;
	protected Level level;
	protected GameObject car;

	protected SceneTest () {
		SceneManager.LoadScene ("Test");
		PlayerPrefs.DeleteAll ();
		Input.held.Clear ();
	}

	protected static GameObject Make (string tag = "Untagged", bool active = true) {
		return new GameObject { tag = tag, activeSelf = active };
	}

	// Level 1 of three checkpoints, the first one shown, and a car holding the level's scripts.
	protected void BuildLevel () {
		PlayerPrefs.SetInt ("Level", 1);
		hud = Make ().AddComponent<HudCameraScript> ();
		hud.Loader = Make (active: false);
		Make ().transform.SetParent (hud.Loader.transform);
		level = new Level { checkPoints = new Transform [3], EndPoint = Make ("EndPoint", false).transform };
		for (int i = 0; i < 3; i++)
			level.checkPoints [i] = Make ("CheckPoint", i == 0).transform;
		hud.levels = new [] { level };
		Make ().AddComponent<Respawning> ();
		car = Make ();
		car.AddComponent<AudioSource> ();
		car.AddComponent<LookAtCheckPoint> ();
		car.AddComponent<PlayerTriger> ().RotateCar = Make ();
		car.GetComponent<PlayerTriger> ().CPText = Make (active: false).AddComponent<UnityEngine.UI.Text> ();
		MonoBehaviour.Step (0.02f);
	}

	protected void Trigger (GameObject other) {
		car.SendMessage ("OnTriggerEnter", other.GetComponent<Collider> () ?? other.AddComponent<Collider> ());
	}
}
