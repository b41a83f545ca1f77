using UnityEngine;

/// <summary>
/// Bucket sprite holder. Stopa finds it by its tag "w" plus the column number, and it always starts
/// on sprite1.
/// </summary>
public class Wiadro : MonoBehaviour {
	SpriteRenderer spriteRenderer;
	public int nrWiadra;
	public Sprite sprite1;
	public Sprite sprite2;
	public int stanWiadra=1;
	// Use this for initialization
	void Start () {
		spriteRenderer = GetComponent<SpriteRenderer>();
		spriteRenderer.sprite = sprite1;
	}
	void OnTriggerEnter2D (Collider2D other) {
	}
	void OnTriggerExit2D (Collider2D other) {
	}
	void OnTriggerStay2D (Collider2D other) {
	}
	void OnMouseDown () {	
	}
	// Update is called once per frame 
	void Update () {
	}
}
