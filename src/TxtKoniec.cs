using UnityEngine;

/// <summary>
/// Shows txtPukty each frame, so other scripts only set the string. 34 points is used on screens
/// 480 pixels or taller.
/// </summary>
public class TxtKoniec : MonoBehaviour {
	public string txtPukty="Punkty: ";	//do skryptu z punktami
	// Use this for initialization
	void Start () {
		if(Screen.height>=480){
			guiText.fontSize = 34;
		}
	}
	
	// Update is called once per frame
	void Update () {
		guiText.text = txtPukty;
	}
}
