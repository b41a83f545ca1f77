using System;
using UnityEngine;

/// <summary>
/// Facebook and Twitter sharing for Udostepnij, which must sit on the same object.
/// </summary>
public class TGSSocial : MonoBehaviour {
	public void ShareToFacebook (string link, string linkName, string linkCaption, string linkDescription, string picture, string mediaSource) {
		FB.Feed("", link, linkName, linkCaption, linkDescription, picture, mediaSource, "", "", "", null,
			(response) =>
			{
				// A not-logged-in reply starts login, as the Like button does.
				if (response.Text.IndexOf("not logged in") != -1)
				{
					FB.Login();
				}
			});
	}

	public void ShareToTwitter (string text) {
		Application.OpenURL("https://twitter.com/intent/tweet?text=" + Uri.EscapeDataString(text));
	}
}
