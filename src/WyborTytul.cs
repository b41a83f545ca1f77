/*
 * Title sprite for the selection screen. Slots 1 to 5 of wybor.aktualnyStan show sprite1 to
 * sprite5, and any other value, including 6, 7, 8 and the starting 0, shows sprite0.
 */
using UnityEngine;

public class WyborTytul : MonoBehaviour {
	SpriteRenderer spriteRenderer;
	public Sprite sprite0;
	public Sprite sprite1;
	public Sprite sprite2;
	public Sprite sprite3;
	public Sprite sprite4;
	public Sprite sprite5;
	public WyborPostaci wybor;
	// Use this for initialization
	void Start () {
		spriteRenderer = GetComponent<SpriteRenderer>();
	}
	
	// Update is called once per frame
	void Update () {
		if(wybor.aktualnyStan==1){
			spriteRenderer.sprite = sprite1;
		}else if(wybor.aktualnyStan==2){
			spriteRenderer.sprite = sprite2;
		}else if(wybor.aktualnyStan==3){
			spriteRenderer.sprite = sprite3;
		}else if(wybor.aktualnyStan==4){
			spriteRenderer.sprite = sprite4;
		}else if(wybor.aktualnyStan==5){
			spriteRenderer.sprite = sprite5;
		}else{
			spriteRenderer.sprite = sprite0;
		}
	}
}
