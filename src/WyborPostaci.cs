/*
 * Character-selection state: aktualnyStan runs 1..maxStan (8) and is stepped by WyborPrzycisk.
 * Each frame Update sets the sprite, name and price for the current slot and sets graj, which
 * other scripts read to allow play and saving. Slots 2, 3, 5, 6 and 7 unlock once the stored
 * allpunkty reaches their price. Slot 4 can also unlock through FbPost and otherwise shows a like
 * button. Slot 8 hides the doukrycia objects, is never playable and has its texts blanked by
 * OnGUI.
 */
using UnityEngine;

public class WyborPostaci : MonoBehaviour {
	public GameObject BtnSelect;
	public GameObject BtnLike;
	SpriteRenderer spriteRenderer;
	public Sprite sprite1;
	public Sprite sprite2;
	public Sprite sprite3;//nazwa kod
	public Sprite sprite4;
	public Sprite sprite5;//nazwa kod
	public Sprite sprite6;
	public Sprite sprite7;//nazwa kod
	public Sprite sprite8;
	public Sprite sprite9;//nazwa kod
	public Sprite sprite10;
	public Sprite sprite11;
	public Sprite sprite12;

	public GUIText textilemam;
	public GUIText textilemusze;
	public GUIText textimie;

	public int ilePostac1=0;
	public int ilePostac2;
	public int ilePostac3;
	public int ilePostac4;
	public int ilePostac5;
	public int ilePostac6=0;
	public int ilePostac7=0;
	public string imie=string.Empty;

	public bool moznaZapisacWybor;
	public int ilemusze=0;
	public int ilemam;
	public int maxStan=8;

	public bool graj=false;
	public int aktualnyStan=0;
	private bool FbPost;
	// Use this for initialization
	void Start () {
		// Debug builds overwrite the stored allpunkty with 1 before ilemam reads it below.
		if(Debug.isDebugBuild)
		{
			PlayerPrefs.SetInt("allpunkty",1);
			PlayerPrefs.Save();
		}
		
		UpdateFbPost();
		
		ilemam= PlayerPrefs.GetInt("allpunkty");
		aktualnyStan =0;
		spriteRenderer = GetComponent<SpriteRenderer>();
		maxStan = 8;
		ilePostac1=0;
		// These overwrite the Inspector values: slot 2 costs 50, slot 3 150, slot 4 500 and slot 5
		// 20, while slots 1, 6 and 7 cost 0.
		ilePostac2=50;
		ilePostac3=150;
		ilePostac4=500;
		ilePostac5=20;
		ilePostac6=0;
		ilePostac7=0;
		if(Screen.height>=480){
			textilemam.fontSize = 34;
			textilemusze.fontSize = 34;
		}
	}
	/// <summary>
	/// Only ever sets FbPost to true. A missing key or any value other than 1 leaves it as it is,
	/// so it never reverts while this object lives.
	/// </summary>
	void UpdateFbPost()
	{
		if(PlayerPrefs.HasKey("FbPost"))
		{
			if(PlayerPrefs.GetInt("FbPost") == 1)
			{
				FbPost = true;
			}
		}
	}

	void OnGUI(){
		if(aktualnyStan == maxStan){
			textilemam.text = string.Empty;
			textilemusze.text = string.Empty;
			textimie.text = string.Empty;
		}else{
			textilemam.text = ilemam.ToString();
			textilemusze.text = ilemusze.ToString();
			textimie.text = imie;
		}
	}

	/// <summary>
	/// Polling each physics step picks up an FbPost value that is written while this screen is
	/// open.
	/// </summary>
	void FixedUpdate(){
		UpdateFbPost();
	}

	// Update is called once per frame
	void Update () {
		// Both buttons are reset every frame, so the like button shows only while slot 4 is
		// locked.
		BtnLike.SetActive(false);
		BtnSelect.SetActive(true);
		
		if(aktualnyStan==1){
			
			GameObject[] objTab  = GameObject.FindGameObjectsWithTag("doukrycia");
			foreach(GameObject objW in objTab){		
				objW.renderer.enabled=true;
			}
			spriteRenderer.sprite = sprite1;
			imie = "Zbyszek";
			ilemusze = ilePostac1;
			graj = true;
		}else if(aktualnyStan==2){
			GameObject[] objTab  = GameObject.FindGameObjectsWithTag("doukrycia");
			foreach(GameObject objW in objTab){		
				objW.renderer.enabled=true;
			}
			imie = "PingMan";
			ilemusze = ilePostac2;
			// Example: ilemam 40 against a price of 50 shows the locked sprite with graj false. At
			// 50 the slot unlocks, because the test is strict less-than.
			if(ilemam<ilemusze){
				spriteRenderer.sprite = sprite3;//kod
				graj = false;
			}else{
				spriteRenderer.sprite = sprite4;//nazwa
				graj = true;
			}
		}else if(aktualnyStan==3){
			GameObject[] objTab  = GameObject.FindGameObjectsWithTag("doukrycia");
			foreach(GameObject objW in objTab){		
				objW.renderer.enabled=true;
			}
			imie = "Bill";
			ilemusze = ilePostac3;
			if(ilemam<ilemusze){
				spriteRenderer.sprite = sprite5;//kod
				graj = false;
			}else{
				spriteRenderer.sprite = sprite6;//nazwa
				graj = true;
			}
		}else if(aktualnyStan==4){
			GameObject[] objTab  = GameObject.FindGameObjectsWithTag("doukrycia");
			foreach(GameObject objW in objTab){		
				objW.renderer.enabled=true;
			}
			imie = "Piggies";
			ilemusze = ilePostac4;
			// A stored FbPost of 1 unlocks this slot whatever the points.
			if(FbPost) {
					spriteRenderer.sprite = sprite8;//nazwa
					graj = true;
			} else if(ilemam<ilemusze){
				spriteRenderer.sprite = sprite7;//kod
				graj = false;
				BtnSelect.SetActive(false);
				BtnLike.SetActive(true);
			}else{
				spriteRenderer.sprite = sprite8;//nazwa
				graj = true;
			}
		}else if(aktualnyStan==5){
			GameObject[] objTab  = GameObject.FindGameObjectsWithTag("doukrycia");
			foreach(GameObject objW in objTab){		
				objW.renderer.enabled=true;
			}
			imie = "House";
			ilemusze = ilePostac5;
			if(ilemam<ilemusze){

				spriteRenderer.sprite = sprite9;//kod
				graj = false;
			}else{
				spriteRenderer.sprite = sprite10;//nazwa
				graj = true;
			}
		}else if(aktualnyStan==6){
			GameObject[] objTab  = GameObject.FindGameObjectsWithTag("doukrycia");
			foreach(GameObject objW in objTab){		
				objW.renderer.enabled=true;
			}
			imie = "Santa";
			ilemusze = ilePostac6;
			if(ilemam<ilemusze){
				spriteRenderer.sprite = sprite11;//kod
				graj = false;
			}else{
				spriteRenderer.sprite = sprite11;//nazwa
				graj = true;
			}
		}else if(aktualnyStan==7){
			GameObject[] objTab  = GameObject.FindGameObjectsWithTag("doukrycia");
			foreach(GameObject objW in objTab){		
				objW.renderer.enabled=true;
			}
			imie = "Valentine";
			ilemusze = ilePostac7;
			if(ilemam<ilemusze){
				spriteRenderer.sprite = sprite12;//kod
				graj = false;
			}else{
				spriteRenderer.sprite = sprite12;//nazwa
				graj = true;
			}
		}else if(aktualnyStan==8){
			GameObject[] objTab  = GameObject.FindGameObjectsWithTag("doukrycia");
			foreach(GameObject objW in objTab){		
				objW.renderer.enabled=false;
			}
			imie = string.Empty;
			spriteRenderer.sprite = sprite2;
			graj = false;
		}else{
			aktualnyStan=1;
		}
	}
}
