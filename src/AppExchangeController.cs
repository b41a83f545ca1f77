/*
 * Decides at random at start, weighted by DefaultFrequency, whether to show an Android
 * interstitial through a Java SDK class, calling it on the activity's UI thread.
 */
using UnityEngine;

public class AppExchangeController : MonoBehaviour {

	public enum Frequency {
		None		= 0,
		Sometime 	= 1,
		Medium		= 2,
		Often		= 3
	}

	public Frequency DefaultFrequency;

	// Use this for initialization
	void Start () {
		bool 	isON 	= false;
		// Yields 0 to 999, so Often shows in 667 of 1000 starts, Medium in 500 and Sometime in
		// 200, while None never shows.
		int 	random 	= Random.Range(0, 1000);
		switch (DefaultFrequency) {
			case Frequency.Often:
				if (random >= 333) {
					isON = true;
				}
				break;
			case Frequency.Medium:
				if (random >= 500) {
					isON = true;
				}
				break;
			case Frequency.Sometime:
				if (random >= 800) {
					isON = true;
				}
				break;
			case Frequency.None:
			default:
				isON = false;
				break;
		}
		if (isON) {
			
			AndroidJavaClass  unityActivityClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
			AndroidJavaObject unityActivity = unityActivityClass.GetStatic<AndroidJavaObject>("currentActivity");
			AndroidJavaObject unityContext  = unityActivity.Call<AndroidJavaObject>("getApplicationContext");
			
			AndroidJavaClass sdkInterstitialClass = new AndroidJavaClass("com.appexchangechannel.appexchangesdk.AppInterstitial");
			// The SDK instance is set up and shown inside a runnable so that the Java calls run on
			// the Android UI thread.
			unityActivity.Call("runOnUiThread", new AndroidJavaRunnable(
				() => {
					var sdkInterstitialObject = sdkInterstitialClass.CallStatic<AndroidJavaObject>("instance");
					sdkInterstitialObject.Call("setContext", new object[] { unityContext });
					sdkInterstitialObject.CallStatic("show", new object[] { unityContext });
				}
			));
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
