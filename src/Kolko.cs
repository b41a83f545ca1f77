using UnityEngine;

/// <summary>
/// Its trigger and click handlers have empty bodies, so it reacts to nothing.
/// </summary>
public class Kolko : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}

    void OnTriggerEnter2D(Collider2D other) {
    }

    void OnTriggerExit2D(Collider2D other) {

    }

    void OnTriggerStay2D(Collider2D other) {

    }

    void OnMouseDown() {
    }

	// Update is called once per frame
	void Update () {
	}
}
