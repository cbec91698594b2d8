/*
 * Drives Level 1 through SceneTest: BuildLevel wires the scene from Scenes.Level1 and runs one
 * frame, then the car is sent trigger or collision messages and frames are stepped so that waiting
 * Invokes and coroutines fire. Results are read from active flags, the HUD timer, Respawning's
 * index, the active scene's name and the PlayerPrefs keys that the level writes for the Game Over
 * scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;
using static Scenes;

public class LevelTests : SceneTest {

	[Fact]
	public void EachCheckPointAddsThirtyAndShowsTheNextTheLastShowsTheEndPoint () {
		BuildLevel ();
		for (int i = 0; i < 3; i++) {
			Trigger (level.checkPoints [i].gameObject);
			Assert.False (level.checkPoints [i].gameObject.activeSelf);
			// mytime starts at 0, so checkpoints one to three leave it at 30, 60 and 90.
			Assert.Equal (30 * (i + 1), hud.mytime);
			// Only the third checkpoint, i == 2, shows the end point.
			Assert.Equal (i == 2, level.EndPoint.gameObject.activeSelf);
			if (i < 2)
				Assert.True (level.checkPoints [i + 1].gameObject.activeSelf);
		}
	}

	void AssertGameOver (string reason, int time) {
		Assert.Equal ("Game Over", SceneManager.GetActiveScene ().name);
		Assert.Equal (reason, PlayerPrefs.GetString ("GameOver"));
		Assert.Equal (time, PlayerPrefs.GetInt ("Time"));
	}

	[Theory]
	[InlineData ("GameOver", "Crash")]
	[InlineData ("levelfailed", "levelfailed")]
	public void FailureTriggersEndTheRunWithEarningAndTimeZeroed (string tag, string reason) {
		BuildLevel ();
		// Nonzero values here show that the failure writes 0 over Earning and Time rather than
		// leaving them as they were.
		PlayerPrefs.SetInt ("Earning", 5);
		PlayerPrefs.SetInt ("Time", 5);
		Trigger (Make (tag));
		AssertGameOver (reason, 0);
		Assert.Equal (0, PlayerPrefs.GetInt ("Earning"));
	}

	[Fact]
	public void TheThirdHurdleHitOrAGameOverCollisionEndsTheRunAsACrash () {
		BuildLevel ();
		var hit = new Collision { gameObject = Make ("Hurdle") };
		// Two hurdle hits still leave the scene as Test; only the third ends the run.
		for (int i = 0; i < 2; i++) {
			car.SendMessage ("OnCollisionEnter", hit);
			MonoBehaviour.Step (0.02f);
		}
		Assert.Equal ("Test", SceneManager.GetActiveScene ().name);
		car.SendMessage ("OnCollisionEnter", hit);
		MonoBehaviour.Step (0.02f);
		AssertGameOver ("Crash", 0);

		// A fresh scene and level, so that the single GameOver-tagged collision is checked without
		// the hurdle hits above.
		SceneManager.LoadScene ("Test");
		BuildLevel ();
		car.SendMessage ("OnCollisionEnter", new Collision { gameObject = Make ("GameOver") });
		MonoBehaviour.Step (0.02f);
		AssertGameOver ("Crash", 0);
	}

	[Fact]
	public void RespawnPointStoresItsIndexAndShowsTheTextForFourSeconds () {
		BuildLevel ();
		var text = car.GetComponent<PlayerTriger> ().CPText.gameObject;
		Trigger (Make ("RespawnPoint"));
		Trigger (Make ("RespawnPoint"));
		Assert.Equal (1, Respawning.instance.index);
		// After 3 s the text is still shown; the next 1 s step reaches the four seconds.
		MonoBehaviour.Step (3f);
		Assert.True (text.activeSelf);
		MonoBehaviour.Step (1f);
		Assert.False (text.activeSelf);
	}

	[Fact]
	public void TheEndPointShowsRotateCarAndCompletesTheLevelFourSecondsLater () {
		BuildLevel ();
		// LevelComplete casts to int, which drops the fraction, so 42.7 is read back from Time as
		// 42.
		hud.mytime = 42.7f;
		Trigger (level.EndPoint.gameObject);
		Assert.True (car.GetComponent<PlayerTriger> ().RotateCar.activeSelf);
		MonoBehaviour.Step (3f);
		Assert.Equal ("Test", SceneManager.GetActiveScene ().name);
		MonoBehaviour.Step (1f);
		AssertGameOver ("LevelComplete", 42);
		Assert.True (hud.Loader.activeSelf);
	}

	[Fact]
	public void TheFinishPointerFacesTheEndPointAndTheLoaderSpinsWhileComplete () {
		BuildLevel ();
		// With the pointer at the origin, the direction (0, 0, 5) divided by its length 5 gives
		// (0, 0, 1).
		level.EndPoint.position = new Vector3 (0, 0, 5);
		var pointer = Make ().AddComponent<LookFinishPoint> ();
		var checkPoints = car.GetComponent<LookAtCheckPoint> ();
		checkPoints.compl = true;
		// With a 1 s frame the assertion below expects a spin of lerpspeed times deltaTime, 90 ×
		// 1, around y.
		checkPoints.lerpspeed = 90;
		MonoBehaviour.Step (1f);
		Assert.Equal (new Vector3 (0, 0, 1), pointer.transform.forward);
		Assert.Equal (new Vector3 (0, 90, 0), hud.Loader.transform.GetChild (0).eulerAngles);
	}
}
