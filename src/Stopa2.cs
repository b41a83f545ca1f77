/*
 * Trigger helper: jestKolizja turns true while a 2D collider enters or stays and false when one
 * leaves. Start links it to an object tagged Stopa, and clicks only write console logs.
 */
using UnityEngine;

public class Stopa2 : MonoBehaviour {
	public bool jestKolizja;
	public Stopa stopa;
	void OnTriggerEnter2D (Collider2D other) {
		jestKolizja=true;
	}
	void OnTriggerExit2D (Collider2D other) {
		jestKolizja=false;
	}
	void OnTriggerStay2D (Collider2D other) {
		jestKolizja=true;
		
	}
	void OnMouseDown () {
		Debug.Log("KLIK kolko:");
		
	}
	void OnMouseUp () {
		Debug.Log("ODKLIK kolko:");
	}
	void Start () {
		GameObject stopaGameObj = GameObject.FindWithTag ("Stopa");
		stopa = stopaGameObj.GetComponent <Stopa>();
	}
	// Update is called once per frame
	void Update () {
	
	}
}
