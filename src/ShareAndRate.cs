/*
 * Lets the player share a text message about the game and rate it. On Android, a share intent with
 * a subject and a store link is built through Unity's Java bridge and opened in a system chooser.
 * On iOS, a mailto link carries the same subject and body. RateUs opens the store page through the
 * market URI scheme.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;


public class ShareAndRate : MonoBehaviour {
	
    private string subject = "Mini Cars Nitro Stunts: Extreme Speed Racing";
    private string body = "https://play.google.com/store/apps/details?id=com.example.minicarsstunts";

    public void OnAndroidTextSharingClick()
    {
        StartCoroutine(ShareAndroidText());
    }


    IEnumerator ShareAndroidText()
    {
        yield return new WaitForEndOfFrame();

        // Create Unity's AndroidJavaObject, pass required parameter with it's accessor,
        // And finally start the activity by calling the method.

        AndroidJavaClass intentClass = new AndroidJavaClass("android.content.Intent");
        // Each Intent setter returns the Intent itself, so it is called through
        // Call<AndroidJavaObject>, and the returned object is ignored because intentObject is
        // changed in place.
        AndroidJavaObject intentObject = new AndroidJavaObject("android.content.Intent");
        intentObject.Call<AndroidJavaObject>("setAction", intentClass.GetStatic<string>("ACTION_SEND"));
        intentObject.Call<AndroidJavaObject>("setType", "text/plain");
        intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_SUBJECT"), subject);
        intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_TEXT"), body);

        AndroidJavaClass unity = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        // UnityPlayer.currentActivity is the running Android activity, and it is needed to start
        // the chooser.
        AndroidJavaObject currentActivity = unity.GetStatic<AndroidJavaObject>("currentActivity");
        // createChooser wraps the send intent so the user picks the target app from a dialog
        // titled "Share Via".
        AndroidJavaObject jChooser = intentClass.CallStatic<AndroidJavaObject>("createChooser", intentObject, "Share Via");
        currentActivity.Call("startActivity", jChooser);
    }

    public void OniOSTextSharingClick()
    {
        // EscapeDataString percent-encodes spaces, colons and slashes, so the subject and the link
        // stay intact as query values. For example, each space becomes "%20".
        Application.OpenURL("mailto:?subject=" + System.Uri.EscapeDataString(subject) + "&body=" + System.Uri.EscapeDataString(body));
    }
    public void RateUs()
    {

        // The market scheme is handled by the store app on the device, so the page opens there
        // rather than in a browser.
        Application.OpenURL("market://details?id=com.example.minicarsstunts");

	}
   
}
