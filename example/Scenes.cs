using UnityEngine;

// Builds the objects that the main menu and a level would hold, wired as the Inspector would. The
// example and the tests both use it.
public static class Scenes {

	public static GameObject Make (string tag = "Untagged", bool active = true) {
		return new GameObject { tag = tag, activeSelf = active };
	}

	public static MainMenu MainMenu () {
		var menuObject = Make ();
		menuObject.AddComponent<AudioSource> ();
		var menu = menuObject.AddComponent<MainMenu> ();
		menu.Loading = Make (active: false);
		menu.VehicleSelction = Make (active: false);
		menu.vehicleselectionscript = Make (active: false);
		menu.MainMenupanel = Make ();
		menu.mainmenuscript = Make ();
		menu.exitdialoge = Make (active: false);
		menu.vcam = Make (active: false);
		menu.mcam = Make ();
		return menu;
	}

	// Level 1 (stored under "Level", as the career's level panel does): the HUD, three checkpoints
	// with the first one shown, a hidden end point, and the car holding the level's scripts.
	public static GameObject Level1 () {
		PlayerPrefs.SetInt ("Level", 1);
		var hud = Make ().AddComponent<HudCameraScript> ();
		hud.Loader = Make (active: false);
		Make ().transform.SetParent (hud.Loader.transform);
		var level = new Level { checkPoints = new Transform [3], EndPoint = Make ("EndPoint", false).transform };
		for (int i = 0; i < level.checkPoints.Length; i++)
			level.checkPoints [i] = Make ("CheckPoint", i == 0).transform;
		hud.levels = new [] { level };
		Make ().AddComponent<Respawning> ();
		var car = Make ();
		car.AddComponent<AudioSource> ();
		car.AddComponent<LookAtCheckPoint> ();
		var player = car.AddComponent<PlayerTriger> ();
		player.RotateCar = Make ();
		player.CPText = Make (active: false).AddComponent<UnityEngine.UI.Text> ();
		return car;
	}
}
