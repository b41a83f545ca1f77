using UnityEngine;

/// <summary>
/// Tapping this object sets Gra's nitro flag; Gra reads it.
/// </summary>
public class Przyspiesz : MonoBehaviour {
	public Gra gra;	
	// Use this for initialization
	void Start () {
	
	}
	void OnMouseDown () {
		gra.nitro=true;
	}
	// Update is called once per frame
	void Update () {
		if(Input.touches.Length>0){
			if(Input.touches.Length==1){
				if(Input.GetTouch(0).phase== TouchPhase.Moved){
				}
			}
		}
	}
}
