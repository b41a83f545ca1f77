/*
 * Fetches url on start, then puts the response text into guiText and napis.
 */
using UnityEngine;
using System.Collections;

public class www : MonoBehaviour {
	public string url = "http://scores.example/projekty/ice/index.php?typ=2&imie=Jan&pkt=13";
	public string napis=string.Empty;
	
	IEnumerator Start () {
		WWW www = new WWW(url);
		yield return www;
		guiText.text = www.text;
		napis = www.text;
	}
}
