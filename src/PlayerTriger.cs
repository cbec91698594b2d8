/*
 * Handles the player car's damage, its respawn checkpoints and reaching the finish. Hurdle
 * collisions use up the three allowed crashes, and a GameOver collision uses all of them at once.
 * Update then saves the crash result and loads the Game Over scene. A RespawnPoint trigger records
 * where Respawning should put the car back, shows the checkpoint text for four seconds and plays a
 * sound. An EndPoint trigger shows RotateCar and asks the HUD to complete the level four seconds
 * later.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System.Collections;
using UnityEngine.UI;

public class PlayerTriger : MonoBehaviour
{

    public int levelPrefs;
    bool enter;
    public int count;
    bool parked;
    public int score;
    public float lerpSpeed = 20f;

    public static PlayerTriger instance;


    public AudioClip CPCollectAudio;
    public AudioClip CrashAudio;
    public GameObject RotateCar;
    public int crashes = 3;

	public Text CPText;

	void Awake ()
    {
		instance = this;
	}

    void Start()
    {
     
		RotateCar.SetActive (false);
        // The count picks up from the saved respawn index, so after a respawn the numbering of
        // later RespawnPoints continues from where it stopped.
        count = Respawning.instance.index;

        levelPrefs = PlayerPrefs.GetInt("Level");
    }

    void OnCollisionEnter( Collision other)
    {

        if (other.gameObject.tag == "Hurdle")
        {
            // With the default of 3, the third Hurdle hit brings crashes to 0, and the next Update
            // ends the run.
            crashes--;
        }

        if (other.gameObject.tag == "GameOver")
        {

            crashes = 0;
        }

    }

    // Update is called once per frame
    void Update()
    {

        // The check runs every frame until the scene changes, so collision handlers only need to
        // change crashes.
        if (crashes < 1)
        {
            PlayerPrefs.SetInt("Earning", 0);
            PlayerPrefs.SetInt("Time", 0);


            PlayerPrefs.SetString("GameOver", "Crash");


            Application.LoadLevel("Game Over");

        }
 
    }


	void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.tag == "RespawnPoint" ) {
			
			CPText.gameObject.SetActive (true);
			// The index is saved before count is incremented. Starting from 0, the first
			// RespawnPoint stores index 0 and leaves count at 1.
			Respawning.instance.index = count;
			other.gameObject.SetActive (false);
			count++;
			// Invoke finds the method by its string name, so "destroy" must match the method below
			// exactly.
			Invoke ("destroy", 4.0f);
			playCPCollectSound ();

		}

        if (other.gameObject.tag == "EndPoint" )
        {
		
			RotateCar.SetActive (true);
			// The four-second delay lets RotateCar show before the HUD runs LevelComplete through
			// WaitForComplete.
			Invoke ("WaitForComplete", 4.0f);

		}

        if (other.gameObject.tag == "GameOver")
        {
            StartCoroutine(slowmotion());
            PlayerPrefs.SetInt("Earning", 0);
            PlayerPrefs.SetInt("Time", 0);

            PlayerPrefs.SetString("GameOver", "Crash");
            Application.LoadLevel("Game Over");
        }
    }
	void WaitForComplete()
	{
		HudCameraScript.instance.LevelComplete ();

	}
  
	void destroy()
	{
		CPText.gameObject.SetActive (false);
	}

	void OnTriggerExit(Collider other)
	{

		if (other.gameObject.tag == "EndPoint")
		{

			parked = false;


		
		}




	}



    void playCPCollectSound()
    {
        GetComponent<AudioSource>().PlayOneShot(CPCollectAudio);
    }

    void playCrashSound()
    {
        GetComponent<AudioSource>().PlayOneShot(CrashAudio);
    }
    IEnumerator slowmotion()
    {

        yield return new WaitForSeconds(0.3f);
        Time.timeScale = 1.0f;


        StopCoroutine(slowmotion());
    }


}
