using UnityEngine;

/// <summary>
/// Moves the home button against the left screen edge. The world point of screen pixel (0,0) plus
/// half the button width puts its left side on the edge; y and z stay as they are.
/// </summary>
public class Wyrownaj : MonoBehaviour {
	public GameObject homeButton;
	// Use this for initialization
	void Start () {
		Vector3 position = Camera.main.ScreenToWorldPoint(new Vector3(0.0f, 0.0f));
		homeButton.transform.position = new Vector3(position.x + homeButton.renderer.bounds.size.x / 2, 
		                                                 homeButton.transform.position.y,
		                                                 homeButton.transform.position.z);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
