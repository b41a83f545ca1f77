/*
 * Share button whose channel is set by rodzajUdostepnienia. A click logs the channel to analytics,
 * then opens a mailto or sms URL with the stored Best score in the body. For Facebook or Twitter
 * it instead passes fixed texts and a store link to the TGSSocial component on the same object.
 * GetStoreUrl picks that link's suffix from the runtime platform.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class Udostepnij : MonoBehaviour {
	public string tekstUdostepnienia = "Can you beat me?";
	public RodzajUdostepnienia rodzajUdostepnienia;
	public string linkDoStrony = "http://studio.example";
	
	public string twitterConsumerKey = "YOUR_TWITTER_CONSUMER_KEY";
	public string twitterConsumerSecret = "YOUR_TWITTER_CONSUMER_SECRET";

	public string facebookName = "Ice Bucket Challenge Game";
	public string facebookCaption = "Ice Bucket Challenge Game";
	public string facebookAppId = "YOUR_FACEBOOK_APP_ID";

	public enum RodzajUdostepnienia {
		Email, 
		Twitter, 
		Facebook,
		SMS
	}	
	
	// Use this for initialization 
	void Start () {

	}
	
	// Update is called once per frame 
	void Update () {
	}
	
	void OnMouseDown() 
	{
		TGGAWrapper.LogEvent("Udostepnienie:" + rodzajUdostepnienia.ToString());

		// GetInt returns 0 when no Best is stored, so the text then ends "My best score is 0!".
		string description = tekstUdostepnienia + " My best score is " + PlayerPrefs.GetInt("Best").ToString() + "!" ;
		switch (rodzajUdostepnienia) {
			
		case RodzajUdostepnienia.Email:
			// EscapeUriString turns spaces into %20 but keeps reserved characters such as ? and !.
			Application.OpenURL ("mailto:?subject=" + Uri.EscapeUriString("Ice Bucket Challenge") + "&body=" + Uri.EscapeUriString(description));
			break;
		case RodzajUdostepnienia.SMS:
			Application.OpenURL("sms:?body=" + Uri.EscapeUriString(description));
			break;
		case RodzajUdostepnienia.Facebook:
			// GetComponent returns null without a TGSSocial on this object, so both social choices
			// need that component next to this one.
			GetComponent<TGSSocial>().ShareToFacebook("http://game.example",
					"Can you beat me?",
					"IceTris " + GetStoreUrl(),
					"I got a high score in IceTris! Bet you can't do better!",
					string.Empty,
					"http://game.example"
					);

			break;
		case RodzajUdostepnienia.Twitter:
			GetComponent<TGSSocial>().ShareToTwitter("I got a high score in IceTris! Bet you can't do better! " + GetStoreUrl() + " from @Tenkaipl");
			break;
		}
	}
	
	private void PostToTwitter() {
		string description = tekstUdostepnienia + " My best score is " + PlayerPrefs.GetInt("Best").ToString() + "!" ;
	}
	
	private void ShowFacebookShareDialog() {
		string description = tekstUdostepnienia + " My best score is " + PlayerPrefs.GetInt("Best").ToString() + "!" ;
		
		Dictionary<string, object> feedParams = new Dictionary<string, object>();
		feedParams.Add("link", linkDoStrony);
		feedParams.Add("name", facebookName);
		feedParams.Add("caption", facebookCaption);
		feedParams.Add("description", description);
	}

	string GetStoreUrl ()
	{
		// The trailing slash lets each platform suffix form a path, and other platforms get the
		// bare base.
		string url = "http://game.example/";

		// Android
		if (Application.platform == RuntimePlatform.Android)
		{
			return url + "android";
		}

		// iPhone
		if (Application.platform == RuntimePlatform.IPhonePlayer)
		{
			return url + "ios";
		}
		
		if (Application.platform == RuntimePlatform.WindowsPlayer)
		{
			return url + "windows";
		}

		return url;
	}
}
