/*
 * Initialises the Facebook SDK at start and, when this object is clicked, posts a feed story about
 * the game.
 */
using UnityEngine;
using Facebook;

public class ButtonLikeController : MonoBehaviour {

    public GameObject ButtonSelect = null;

    // Use this for initialization
    void Start () {
        FB.Init(() =>
        {
            DebugHelper.Log("Init complete");
        });
    }
	
	// Update is called once per frame
	void Update () {
	
	}

    void OnMouseDown()
    {
        // Unused feed fields are passed as empty strings, and the callback decides what happens
        // with the result.
        FB.Feed("",
            "http://play.google.com/store/apps/details?id=pl.fenreto.icebucketchallengegame",
            "Icetris - Arcade Game",
            "Icetris on Google Play",
            "Icetris Mix of Match 3 & falling blocks game on Google Play",
            "http://game.example/img/logo.png",
            "",
            "",
            "",
            "",
            null,
            (response) =>
            {
                DebugHelper.Log(">>> FB RESULT: " + response.Text);
                DebugHelper.Log(">>> FB BLAD: " + response.Error);

                // A not-logged-in reply triggers a login prompt instead of recording the post,
                // while any other error-free reply saves FbPost as 1 in PlayerPrefs, written out
                // at once by Save.
                if (response.Text.IndexOf("not logged in")!=-1)
                {
                    FB.Login();
                }
                else if (string.IsNullOrEmpty(response.Error))
                {
                    PlayerPrefs.SetInt("FbPost", 1);
                    PlayerPrefs.Save();
                }
            }
            );
    }
}
