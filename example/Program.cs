// Plays the engine's part: builds the objects a scene would hold (Scenes.cs) and runs frames with
// the stand-in's frame loop, sending triggers as the physics engine would.
using System;
using UnityEngine;
using UnityEngine.SceneManagement;

SceneManager.LoadScene ("Main Menu");
var menu = Scenes.MainMenu ();
// One short frame lets Start run on the new scripts before Play is pressed.
MonoBehaviour.Step (0.02f);
menu.Play ();
Console.WriteLine ($"Play: loading shown {menu.Loading.activeSelf}, vehicle camera on {menu.vcam.activeSelf}");
// Two one-second frames: MenuTests expects vehicle selection to show only after the second.
MonoBehaviour.Step (1f);
MonoBehaviour.Step (1f);
Console.WriteLine ($"2 s later: vehicle selection shown {menu.VehicleSelction.activeSelf}, menu panel shown {menu.MainMenupanel.activeSelf}");

SceneManager.LoadScene ("Level 1");
var car = Scenes.Level1 ();
var level = HudCameraScript.instance.levels [0];
// With the pointer at the origin, LookAt divides (0, 0, 100) by 100, so forward.z prints 1.
level.EndPoint.position = new Vector3 (0, 0, 100);
var pointer = Scenes.Make ().AddComponent<LookFinishPoint> ();
MonoBehaviour.Step (0.02f);
Console.WriteLine ($"Level 1: finish pointer faces {pointer.transform.forward.z} along z");

foreach (var checkPoint in level.checkPoints) {
	// The trigger message carries a Collider, so one is added to each checkpoint's object.
	car.SendMessage ("OnTriggerEnter", checkPoint.gameObject.AddComponent<Collider> ());
	Console.WriteLine ($"Checkpoint passed: timer {HudCameraScript.instance.mytime}, end point shown {level.EndPoint.gameObject.activeSelf}");
	MonoBehaviour.Step (0.02f);
}
car.SendMessage ("OnTriggerEnter", level.EndPoint.gameObject.AddComponent<Collider> ());
Console.WriteLine ($"End point reached: RotateCar shown {car.GetComponent<PlayerTriger> ().RotateCar.activeSelf}");
// Five seconds pass the four that LevelTests waits before the level completes and Game Over loads.
for (int i = 0; i < 5; i++)
	MonoBehaviour.Step (1f);
Console.WriteLine ($"Scene \"{SceneManager.GetActiveScene ().name}\": GameOver = {PlayerPrefs.GetString ("GameOver")}, Time = {PlayerPrefs.GetInt ("Time")}");
