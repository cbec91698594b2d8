/*
 * Runs the main menu screen. It keeps the device awake, and the Escape key or the Exit button
 * opens the exit dialog, whose Yes button quits and whose No button hides it. The Play button
 * switches from the menu camera to the vehicle camera and shows Loading. After two seconds it
 * replaces the menu panel with the vehicle selection panels. Each button handler plays the click
 * sound first.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class MainMenu : MonoBehaviour {
	Camera maincamera;
	public GameObject Loading;
	public GameObject VehicleSelction;
	public GameObject MainMenupanel;
	public GameObject vehicleselectionscript;
	public GameObject mainmenuscript;
	public AudioClip click;
	public GameObject exitdialoge;

	public GameObject vcam;

	public GameObject mcam;

	public Slider slider;


    void Awake(){

		// WaitForSeconds in Wait counts scaled time, so a time scale of zero here would stop the
		// Play transition from ever finishing.
		Time.timeScale = 1.0f;

		Screen.sleepTimeout = SleepTimeout.NeverSleep;
	}

	void Update () {
		
		// GetKey stays true on every frame the key is held, but setting the dialog active again
		// has no further effect.
		if (Input.GetKey (KeyCode.Escape)) {
			
			exitdialoge.SetActive (true);
		}
	}

	void playClickSound(){

		// This needs an AudioSource on the same GameObject. PlayOneShot lets several clicks
		// overlap.
		GetComponent<AudioSource>().PlayOneShot(click);
	}
	public void RateUsButton(){

		playClickSound ();
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.minicarsstunts");
	}
	public void MoreAppsButton(){

		playClickSound ();
		Application.OpenURL ("https://play.google.com/store/apps/developer?id=Example+Studio");
	}
    public void Exit()
    {
		playClickSound ();
		exitdialoge.SetActive (true);
    }

	public void ExitDialogYesButton(){

		playClickSound ();
		Application.Quit ();
	}
	public void ExitDialogNoButton(){

		playClickSound ();
		exitdialoge.SetActive (false);
	}


    // Use this for initialization
    void Start()
    {
		
	
	
	}
	public void Play()
	{


		vcam.SetActive (true);
		mcam.SetActive (false);
		playClickSound ();
		Loading.SetActive (true);
		StartCoroutine (Wait ());	
	}
    IEnumerator Wait()
    {
		// Loading stays on screen during this delay, and the panels are swapped only after it
		// ends.
		yield return new WaitForSeconds(2f);
		VehicleSelction.SetActive(true);
		VehicleSelction.SetActive(true);
		vehicleselectionscript.SetActive(true);
		mainmenuscript.SetActive(false);

		MainMenupanel.SetActive(false);
		Loading.SetActive(false);

        StopCoroutine("wait");
	}
}
