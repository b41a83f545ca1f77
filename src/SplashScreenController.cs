/*
 * Splash-scene startup: debug builds switch analytics to the debug keys, the Facebook SDK is
 * initialised with a callback that logs a start event, and the Start scene loads three seconds
 * later.
 */
using UnityEngine;

public class SplashScreenController : MonoBehaviour
{
	public string GADebugGameKey = "YOUR_GA_GAME_KEY";
	public string GADebugSecretKey = "YOUR_GA_SECRET_KEY";

	// Use this for initialization
	void Start ()
	{
	   if(Debug.isDebugBuild)
	   {
			GA.SettingsGA.SetKeys(GADebugGameKey, GADebugSecretKey);       
	   }
		
	   FB.Init(delegate() 
	    {
	        Debug.Log("Init complete");
	        FB.AppEvents.LogEvent ("Icetris start", 0);
	        return;
	    },
	        null,
	        null
	    );
	    	        		
		// Invoke finds the method by its name string, so renaming WczytajMenuGlowne stops the
		// scene change.
		Invoke("WczytajMenuGlowne", 3f);
	}
	
	// Update is called once per frame
	void Update ()
	{
	}	
	
	void WczytajMenuGlowne()
	{
		Application.LoadLevel ("Start");
	}
}
