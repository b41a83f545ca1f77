/*
 * Toggles the sprite's visibility every 25 frames while active.
 */
using UnityEngine;

public class Blink : MonoBehaviour {

	private SpriteRenderer sr;
	private int timeAnimate = 0;
	public bool isActive = false;

	// Use this for initialization
	void Start () {
		sr = GetComponent<SpriteRenderer>();
	}
	
	// Update is called once per frame
	void Update () {

		// The counter keeps rising while inactive, so after Play the first toggle can come on the
		// very next frame.
		timeAnimate++;
		if (sr != null && timeAnimate >= 25 && isActive) {
			if (sr.enabled) {
				sr.enabled = false;
			} else {
				sr.enabled = true;
			}

			timeAnimate = 0;
		}

	}

	public void Play() {
		isActive = true;
	}

	public void Stop() {
		isActive = false;
	}
}
