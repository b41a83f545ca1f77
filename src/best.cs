using UnityEngine;

/// <summary>
/// Shows the stored total points as "allpkt:", read once at Start; a missing key gives 0.
/// </summary>
public class best : MonoBehaviour {
	public NowaGRa nowa;
	public int Best = 666;
	public string txtPukty="Best: ";	//do skryptu z punktami
	// Use this for initialization
	void Start () {
		Best = PlayerPrefs.GetInt("allpunkty");
	}
	
	// Update is called once per frame
	void Update () {
		guiText.text = "allpkt:"+Best;
	}
}
