using UnityEngine;
using UnityEngine.SceneManagement;

// The stand-in's state is static, so the tests run one at a time.
[assembly: Xunit.CollectionBehavior (DisableTestParallelization = true)]

// Each test starts in a fresh scene and builds what it needs with the example's Scenes.
public abstract class SceneTest {
	protected HudCameraScript hud;
	protected Level level;
	protected GameObject car;

	protected SceneTest () {
		SceneManager.LoadScene ("Test");
		PlayerPrefs.DeleteAll ();
		Input.held.Clear ();
	}

	protected void BuildLevel () {
		car = Scenes.Level1 ();
		hud = HudCameraScript.instance;
		level = hud.levels [0];
		MonoBehaviour.Step (0.02f);
	}

	protected void Trigger (GameObject other) {
		car.SendMessage ("OnTriggerEnter", other.GetComponent<Collider> () ?? other.AddComponent<Collider> ());
	}
}
