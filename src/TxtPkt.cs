using UnityEngine;

/// <summary>
/// Writes the same text to both a TextMesh and a GUIText, so the object needs both components.
/// Sorting layer 2 puts the mesh above the other layers.
/// </summary>
public class TxtPkt : MonoBehaviour {
	private TextMesh textMesh;
	public string txtPukty="Punkty: ";	//do skryptu z punktami
	// Use this for initialization
	void Start () {
		textMesh = GetComponent<TextMesh>();
		renderer.sortingLayerID = 2;
		if(Screen.height>=480){
			guiText.fontSize = 34;
		}
	}
	
	// Update is called once per frame
	void Update () {
			textMesh.text  = txtPukty;
            guiText.text = txtPukty;
	}
}
