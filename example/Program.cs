// Plays the engine's part: builds the objects a scene would hold, wires the scripts' fields as the
// Inspector would, and runs frames with the stand-in's frame loop.
using System;
using UnityEngine;
using UnityEngine.SceneManagement;

GameObject Make (string tag = "Untagged", bool active = true) {
	return new GameObject { tag = tag, activeSelf = active };
}

// The main menu.
SceneManager.LoadScene ("Main Menu");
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
MonoBehaviour.Step (0.02f);
menu.Play ();
Console.WriteLine ($"Play: loading shown {menu.Loading.activeSelf}, vehicle camera on {menu.vcam.activeSelf}");
MonoBehaviour.Step (1f);
MonoBehaviour.Step (1f);
Console.WriteLine ($"2 s later: vehicle selection shown {menu.VehicleSelction.activeSelf}, menu panel shown {menu.MainMenupanel.activeSelf}");

// Level 1 of the career: three checkpoints and an end point.
PlayerPrefs.SetInt ("Level", 1);
SceneManager.LoadScene ("Level 1");
var hud = Make ().AddComponent<HudCameraScript> ();
hud.Loader = Make (active: false);
Make ().transform.SetParent (hud.Loader.transform);
var level = new Level { checkPoints = new Transform [3], EndPoint = Make ("EndPoint", false).transform };
for (int i = 0; i < 3; i++)
	level.checkPoints [i] = Make ("CheckPoint", i == 0).transform;
level.EndPoint.position = new Vector3 (0, 0, 100);
hud.levels = new [] { level };
Make ().AddComponent<Respawning> ();
var car = Make ();
car.AddComponent<AudioSource> ();
car.AddComponent<LookAtCheckPoint> ();
var player = car.AddComponent<PlayerTriger> ();
player.RotateCar = Make ();
player.CPText = Make (active: false).AddComponent<UnityEngine.UI.Text> ();
var pointer = Make ().AddComponent<LookFinishPoint> ();
MonoBehaviour.Step (0.02f);
Console.WriteLine ($"Level 1: finish pointer faces {pointer.transform.forward.z} along z");

foreach (var checkPoint in level.checkPoints) {
	car.SendMessage ("OnTriggerEnter", checkPoint.gameObject.AddComponent<Collider> ());
	Console.WriteLine ($"Checkpoint passed: timer {hud.mytime}, end point shown {level.EndPoint.gameObject.activeSelf}");
	MonoBehaviour.Step (0.02f);
}
car.SendMessage ("OnTriggerEnter", level.EndPoint.gameObject.AddComponent<Collider> ());
Console.WriteLine ($"End point reached: RotateCar shown {player.RotateCar.activeSelf}");
for (int i = 0; i < 5; i++)
	MonoBehaviour.Step (1f);
Console.WriteLine ($"Scene \"{SceneManager.GetActiveScene ().name}\": GameOver = {PlayerPrefs.GetString ("GameOver")}, Time = {PlayerPrefs.GetInt ("Time")}");
