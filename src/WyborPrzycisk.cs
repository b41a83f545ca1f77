/*
 * Arrow button: kierunek 1 steps wybor.aktualnyStan down and 2 steps it up, wrapping so that 1
 * minus 1 gives maxStan and maxStan plus 1 gives 1. While wybor.graj is true it saves the slot as
 * Postac every frame.
 */
using UnityEngine;

public class WyborPrzycisk : MonoBehaviour {
	public WyborPostaci wybor;
	public int kierunek=0;
	void OnMouseDown () {
		if(kierunek == 1){
			wybor.aktualnyStan = wybor.aktualnyStan -1;
		}
		if(kierunek == 2){
			wybor.aktualnyStan = wybor.aktualnyStan + 1;
		}
		if(wybor.aktualnyStan<1){
			wybor.aktualnyStan = wybor.maxStan;
		}
		if(wybor.aktualnyStan > wybor.maxStan){
			wybor.aktualnyStan = 1;
		}
	}
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if(wybor.graj){
			PlayerPrefs.SetInt("Postac",wybor.aktualnyStan);
			PlayerPrefs.Save();
		}
	}
}
