using UnityEngine;

public class RateController : MonoBehaviour
{
	// Use this for initialization
	void Start ()
	{
	}
	
	// Update is called once per frame
	void Update ()
	{
	}

	/// <summary>
	/// The analytics event names the scene the rating was started from, then the Android store page
	/// opens.
	/// </summary>
	void OnMouseDown ()
	{
		if (Application.loadedLevelName == "Start")
		{
			TGGAWrapper.LogEvent ("Ocena:Menu Główne");
		} else if (Application.loadedLevelName == "koniecgry")
		{
			TGGAWrapper.LogEvent ("Ocena:KoniecGry");
		} else 
		{
			TGGAWrapper.LogEvent ("Ocena:InnaScena");
		}
		
		Application.OpenURL(RateSettings.AndroidReviewURL);
	}
}
