using UnityEngine;

/// <summary>
/// Bucket of column nrWiadra. Stopa finds it by its tag "w" plus the column number. A tap asks Gra
/// to flip the bucket, and it shows sprite1 in state 1 and sprite2 in state 2.
/// </summary>
public class Wiadro : MonoBehaviour {
	SpriteRenderer spriteRenderer;
	public int nrWiadra;
	public Sprite sprite1;
	public Sprite sprite2;
	public int stanWiadra=1;
	private Gra gra;
	// Use this for initialization
	void Start () {
		gra = GameObject.FindWithTag ("Graglowna").GetComponent <Gra>();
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
		if(nrWiadra==1){ gra.klikWiadro1 = 1; }
		if(nrWiadra==2){ gra.klikWiadro2 = 1; }
		if(nrWiadra==3){ gra.klikWiadro3 = 1; }
	}
	// LateUpdate runs after Gra's Update, so the sprite shows the state flipped this frame
	void LateUpdate () {
		stanWiadra = nrWiadra==1 ? gra.stanWiadra : nrWiadra==2 ? gra.stanWiadra2 : gra.stanWiadra3;
		spriteRenderer.sprite = stanWiadra==2 ? sprite2 : sprite1;
	}
}
