using UnityEngine;

/// <summary>
/// Holds the App42 key pair used for leaderboard calls.
/// </summary>
public class TablicaWynikowController : MonoBehaviour
{
	// API aplikacji: IceTris
	public static string App42APIKey = "YOUR_APP42_API_KEY";
	public static string App42SecretKey = "YOUR_APP42_SECRET_KEY";

	// Use this for initialization
	void Start ()
	{
	}
	
	// Update is called once per frame
	void Update () {
	}
}
