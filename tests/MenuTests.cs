using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;
using static Scenes;

public class MenuTests : SceneTest {
	MainMenu menu;

	public MenuTests () {
		menu = Scenes.MainMenu ();
		MonoBehaviour.Step (0.02f);
	}

	[Fact]
	public void PlayShowsLoadingAtOnceAndVehicleSelectionAfterTwoSeconds () {
		menu.Play ();
		Assert.True (menu.vcam.activeSelf && menu.Loading.activeSelf);
		Assert.False (menu.mcam.activeSelf);
		// One second is not enough; vehicle selection appears only once the second step reaches
		// two seconds.
		MonoBehaviour.Step (1f);
		Assert.False (menu.VehicleSelction.activeSelf);
		MonoBehaviour.Step (1f);
		Assert.True (menu.VehicleSelction.activeSelf && menu.vehicleselectionscript.activeSelf);
		Assert.False (menu.MainMenupanel.activeSelf || menu.Loading.activeSelf || menu.mainmenuscript.activeSelf);
	}

	[Fact]
	public void BackKeyAndExitButtonShowTheExitDialogNoHidesItYesQuits () {
		// Escape is held through a frame so that Update sees the back key.
		Input.held.Add (KeyCode.Escape);
		MonoBehaviour.Step (0.02f);
		Assert.True (menu.exitdialoge.activeSelf);
		Input.held.Clear ();
		menu.ExitDialogNoButton ();
		Assert.False (menu.exitdialoge.activeSelf);
		menu.Exit ();
		Assert.True (menu.exitdialoge.activeSelf);
		Assert.Equal (2, menu.GetComponent<AudioSource> ().played.Count);
		menu.ExitDialogYesButton ();
		Assert.True (Application.quitAsked);
	}

	[Fact]
	public void StoreButtonsOpenTheGamesAndTheDevelopersPages () {
		menu.RateUsButton ();
		Assert.Equal ("https://play.google.com/store/apps/details?id=com.example.minicarsstunts", Application.openedURL);
		// RateUsButton and MoreAppsButton open https store pages, while ShareAndRate.RateUs uses
		// the market scheme.
		menu.MoreAppsButton ();
		Assert.Equal ("https://play.google.com/store/apps/developer?id=Example+Studio", Application.openedURL);
		Make ().AddComponent<ShareAndRate> ().RateUs ();
		Assert.Equal ("market://details?id=com.example.minicarsstunts", Application.openedURL);
	}

	[Fact]
	public void AndroidShareStartsAChooserOnASendIntentIOSShareOpensAMailtoLink () {
		var share = Make ().AddComponent<ShareAndRate> ();
		share.OnAndroidTextSharingClick ();
		MonoBehaviour.Step (0.02f);
		// CallStatic answers an object named after the method that holds its arguments, so the
		// last startActivity call carries the chooser, whose args[0] is the intent and args[1] the
		// title.
		var chooser = (AndroidJavaObject)AndroidJavaObject.calls.Last (c => c.method == "startActivity").args [0];
		Assert.Equal ("Share Via", chooser.args [1]);
		// Each call made on the intent, with its arguments joined by |, gives the action, the type
		// and the two extras in order.
		var intent = AndroidJavaObject.calls.Where (c => c.target == chooser.args [0]).Select (c => string.Join ("|", c.args));
		string subject = "Mini Cars Nitro Stunts: Extreme Speed Racing", link = "https://play.google.com/store/apps/details?id=com.example.minicarsstunts";
		Assert.Equal (new [] { "ACTION_SEND", "text/plain", "EXTRA_SUBJECT|" + subject, "EXTRA_TEXT|" + link }, intent);
		share.OniOSTextSharingClick ();
		// The subject and link are escaped with Uri.EscapeDataString into the mailto query.
		Assert.Equal ("mailto:?subject=" + Uri.EscapeDataString (subject) + "&body=" + Uri.EscapeDataString (link), Application.openedURL);
	}

	[Fact]
	public void FreeModeLoadsItsSceneAfterOneSecondCareerAndBackSwapThePanels () {
		var modes = Make ().AddComponent<ModeSelectionscript> ();
		// Each public field gets its own hidden object, so no panel starts shown.
		foreach (var field in typeof (ModeSelectionscript).GetFields ())
			field.SetValue (modes, Make (active: false));
		modes.CareerMode ();
		MonoBehaviour.Step (1f);
		Assert.True (modes.LevelSS.activeSelf && modes.LevelSP.activeSelf);
		Assert.False (modes.Loading.activeSelf);
		// ModeSS is shown by hand so that back can be seen hiding it.
		modes.ModeSS.SetActive (true);
		modes.back ();
		MonoBehaviour.Step (1f);
		Assert.True (modes.VehicleSS.activeSelf && modes.VehicleSP.activeSelf);
		Assert.False (modes.ModeSS.activeSelf);
		modes.FreeMode ();
		// FreeMode waits one second: after 0.5 s the scene is still Test, and after 1 s it is
		// FreeMode.
		MonoBehaviour.Step (0.5f);
		Assert.Equal ("Test", SceneManager.GetActiveScene ().name);
		MonoBehaviour.Step (0.5f);
		Assert.Equal ("FreeMode", SceneManager.GetActiveScene ().name);
	}
}
