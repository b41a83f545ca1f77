using UnityEngine;

/// <summary>
/// Same as TxtKoniec, for the best score label.
/// </summary>
public class TxtKoniec2 : MonoBehaviour {
	public string txtPukty="Best: ";	//do skryptu z punktami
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
