/*
 * A falling block in column nrRzedu, checked against that column's bucket state held in Gra. On
 * Start it finds its bucket by the tag "w" plus the column number, finds Gra by tag, rolls
 * liczbaLos and may bias that roll. Each frame it copies speeds and bucket state from Gra and
 * moves down while the game runs. Once visible below y 5 it asks the extended tutorial to show its
 * column's finger. Below y -3.7 it writes 1 or 2 into Gra's stanStopy slot for nrStopy, sets
 * gra.sprawdzstanGry and destroys itself.
 */
using UnityEngine;

public class Stopa : MonoBehaviour {
	public bool nitro;
	 public float czasNitro;
	public bool dobryWybor;
	public int nrStopy;
	public float czas;
	public bool jestKolizja;
	public float czasNitroMax=0.1f;
	public int stanWiadra;
	public Sprite sprite1;
	public Sprite sprite2;
	public Sprite sprite3;
	public Sprite sprite4;
	public Sprite sprite5;
	public Sprite sprite6;
	public Sprite sprite7;
	public int nrWiersza;
	public int nrRzedu;
	public bool czyTrafil;
	public Gra gra;
	public Wiadro wiadro;
	private Animator animator;
	private TutorialExtendedController tutorialExtended;
	public bool showTutorial;
	public bool isVisible;

	public int aktGra=1;
	// Use this for initialization
	void Start () {
		DebugHelper.Log(">>> timeScale = " + Time.timeScale.ToString());

		try
		{
			DebugHelper.Log(">>> Wyszukiwanie obiektu TutorialExtended");
			GameObject tutorialExtendedObj = GameObject.FindWithTag ("TutorialExtended");
			if (tutorialExtendedObj != null)
			{
				DebugHelper.Log(">>> Mam obiekt TutorialExtended");
				tutorialExtended = tutorialExtendedObj.GetComponent <TutorialExtendedController> ();
				
			}
		}
		catch {}
		
		animator = GetComponent<Animator>();
		aktGra= PlayerPrefs.GetInt("Postac");
		if(aktGra==0){
			aktGra = 1;
			PlayerPrefs.SetInt("Postac",aktGra);
			PlayerPrefs.Save();
		}
		GameObject wiadroObj = GameObject.FindWithTag("w"+nrRzedu);
		wiadro = wiadroObj.GetComponent <Wiadro>();
		GameObject graObj = GameObject.FindWithTag ("Graglowna");
		gra = graObj.GetComponent <Gra>();
		// Integer Random.Range excludes the upper bound, so liczbaLos is 1..9, and landing tests
		// the ranges 1..4 and 5..9.
		liczbaLos = Random.Range(1,10);
		// When a column's three stored states are equal, the roll is pushed so that landing with
		// that bucket state gives 2. Example: all states 2 with a roll of 3 becomes 5, and all
		// states 1 with a roll of 7 becomes 2.
		if(nrRzedu == 1 && gra.stanWiadra == gra.bstanWiadra && gra.bstanWiadra==gra.cstanWiadra ){
			if(liczbaLos<5 && gra.stanWiadra==2){
				liczbaLos = 5;	
			}
			if(liczbaLos>4 && gra.stanWiadra==1){
				liczbaLos = 2;	
			}
		}else{
			
		}
		if(nrRzedu == 2 && gra.stanWiadra2 == gra.bstanWiadra2 && gra.bstanWiadra2==gra.cstanWiadra2 ){
			if(liczbaLos<5 && gra.stanWiadra2==2){
				liczbaLos = 5;	
			}
			if(liczbaLos>4 && gra.stanWiadra2==1){
				liczbaLos = 2;	
			}
		}else{
			
		}
		if(nrRzedu == 3 && gra.stanWiadra3 == gra.bstanWiadra3 && gra.bstanWiadra3==gra.cstanWiadra3 ){
			if(liczbaLos<5 && gra.stanWiadra3==2){
				liczbaLos = 5;	
			}
			if(liczbaLos>4 && gra.stanWiadra3==1){
				liczbaLos = 2;	
			}		
		}else{
			
		}
		// -1 is set first, so blocks rolling 5..9 keep it. For 1..4, Random.Range(1,100) gives
		// 1..99, and modulo 2 turns that into a variant of 0 or 1.
		animator.SetInteger("AktualnySprite",-1);
		if(liczbaLos<5 ){		
			liczbaLos2 = Random.Range(1,100) % 2;
			animator.SetInteger("AktualnaGra",aktGra);
			animator.SetInteger("AktualnySprite",liczbaLos2);
		}
	}
	void FixedUpdate(){

	}

	void OnBecameVisible() {
        isVisible = true;
    }

    void OnBecameInvisible() {
        isVisible = false;
    }
	public float predkosc=1;
	public float predkoscLodu=3;
	public int liczbaLos=1;
	public int liczbaLos2=1;

	// Update is called once per frame
	void Update () {
		
		// Speeds are read from Gra every frame, so a change there applies to blocks already
		// falling.
		predkoscLodu = gra.predkoscSpadania;
		predkosc = gra.predkosc;
		// The first Stopa to update in a frame turns zabijAll into zabilem and clears it, so later
		// blocks in that frame see false.
		if(gra.zabijAll==true){
			gra.zabilem=true;
			gra.zabijAll=false;
		}
		if(nrRzedu==1){
			stanWiadra = gra.stanWiadra;
		}else if(nrRzedu==2){
			stanWiadra = gra.stanWiadra2;
		}else if(nrRzedu==3){
			stanWiadra = gra.stanWiadra3;
		}

		DebugHelper.Log(">>> [Stopa] nrRzedu := " + nrRzedu.ToString() + " ; y := " + transform.position.y.ToString());
		DebugHelper.Log(">>> [Stopa.Update] stan gra.koniecGry = " + gra.koniecGry.ToString());

		// This class sets showTutorial only to true and never clears it, so after it trips the
		// tutorial call repeats every frame.
		if (isVisible)
		{
			if (transform.position.y < 5)
			{
				showTutorial = true;
				DebugHelper.Log(">>> showTutorial = true");
			}
		}
		
		if (gra.koniecGry == true)
		{
		} else {

			// timeScale is forced back to 1 only while this block has not triggered its tutorial.
			if (showTutorial == false)
			{
				Time.timeScale = 1;
			}

		// Falls predkoscLodu * predkosc units per second. Example: 3 * 1 at 0.02 s per frame moves
		// 0.06 units.
		rigidbody2D.MovePosition (rigidbody2D.position - new Vector2 (0, predkoscLodu) * predkosc * Time.deltaTime);
		czas = czas+1 * Time.deltaTime;
			

		if (tutorialExtended != null && showTutorial)
		{
			// Columns 1, 2 and 3 map to left, middle and right taps, and any other column shows
			// nothing.
			switch (nrRzedu)
			{
				case 1:
					if (tutorialExtended != null)
					{
				        tutorialExtended.ShowTutorial (TutorialExtendedController.FingerTap.Left);
			        }
					break;
				case 2:
					if (tutorialExtended != null)
					{
				        tutorialExtended.ShowTutorial (TutorialExtendedController.FingerTap.Middle);
			        }
					break;
				case 3:
					if (tutorialExtended != null)
					{
				        tutorialExtended.ShowTutorial (TutorialExtendedController.FingerTap.Right);
			        }
					break;
			}
		}



		}
		// Result is 1 when bucket state 2 meets a roll of 1..4 or state 1 meets 5..9, otherwise 2.
		// Destroy takes effect at frame end, so sprawdzstanGry is still set after it.
		if(rigidbody2D.position.y<-3.7f){
			if(stanWiadra == 2 && liczbaLos<5){
				if(nrStopy==1){	gra.stanStopy1 =1;}				
				if(nrStopy==2){	gra.stanStopy2 =1;}				
				if(nrStopy==3){	gra.stanStopy3 =1;}				
			}
			if(stanWiadra == 1 && liczbaLos>4){
				if(nrStopy==1){	gra.stanStopy1 =1;}				
				if(nrStopy==2){	gra.stanStopy2 =1;}				
				if(nrStopy==3){	gra.stanStopy3 =1;}				
			}
			if(stanWiadra == 2 && liczbaLos>4){
				if(nrStopy==1){	gra.stanStopy1 =2;}				
				if(nrStopy==2){	gra.stanStopy2 =2;}				
				if(nrStopy==3){	gra.stanStopy3 =2;}				
			}
			if(stanWiadra == 1 && liczbaLos<5){
				if(nrStopy==1){	gra.stanStopy1 =2;}				
				if(nrStopy==2){	gra.stanStopy2 =2;}				
				if(nrStopy==3){	gra.stanStopy3 =2;}				
			}
			Destroy(gameObject);
			gra.sprawdzstanGry = true;

		}
		if(gra.koniecGry == true){
		}
		if(rigidbody2D.position.y<-4.2f){
			Destroy(gameObject);
		}
	}
}
