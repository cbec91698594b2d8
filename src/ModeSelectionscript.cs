/*
 * Handles the game mode selection screen. Each of the three buttons shows Loading and then waits
 * one second. Free mode then loads the FreeMode scene. Career mode hides the mode panels and shows
 * the level selection panels, and Back shows the vehicle selection panels again. Each screen has
 * an SS and an SP object, and the two are always switched together.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
using UnityEngine.UI;




public class ModeSelectionscript : MonoBehaviour {

	public GameObject VehicleSS;
	public GameObject VehicleSP;
	public GameObject Back ;
	public GameObject Loading;
	public GameObject LevelSS;
	public GameObject LevelSP;
	public GameObject ModeSS;
	public GameObject ModeSP;

	public void FreeMode()
	{
		Loading.SetActive (true);
		StartCoroutine (freemode());
	}
	IEnumerator freemode()
	{
		yield return new WaitForSeconds (1f);
		// LoadScene in single mode unloads the current scene, so Loading does not need to be
		// hidden here as it is in the other two paths.
		SceneManager.LoadScene ("FreeMode");
		StopCoroutine (freemode ());
		

	}
	public void CareerMode()
	{
		Loading.SetActive (true);
		StartCoroutine (careermode());
	}
	IEnumerator careermode()
	{
		
		yield return new WaitForSeconds (1f);
		Loading.SetActive (false);
		LevelSS.SetActive (true);
		LevelSP.SetActive (true);
		ModeSP.SetActive (false);
		ModeSS.SetActive (false);

		StopCoroutine (careermode ());


	}
	public void back(){
		Loading.SetActive (true);
		StartCoroutine (back1());
	}
	IEnumerator back1()
	{

		yield return new WaitForSeconds (1f);
		Loading.SetActive (false);
		VehicleSP.SetActive (true);
		VehicleSS.SetActive (true);
		ModeSP.SetActive (false);
		ModeSS.SetActive (false);

		StopCoroutine (back1 ());
	}

}
