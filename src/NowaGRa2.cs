/*
 * Menu button whose click action depends on stanKlawisza: 1 opens Gra, 2 opens Wybor, 5 opens
 * Start and 3 does nothing, while 4 logs analytics and opens Gra only when wybor.graj is set. Each
 * frame it stores Postac as 1 when the saved value is missing or zero, and it hides itself while
 * wybor.graj is false.
 */
using UnityEngine;

public class NowaGRa2 : MonoBehaviour {
	public WyborPostaci wybor;
	public int stanKlawisza;
	private int tutek;
	public int postac =1;
	// Use this for initialization
	void Start(){
		tutek = PlayerPrefs.GetInt("tutek");
	}
	// Update is called once per frame
	void Update () {
		postac = PlayerPrefs.GetInt("Postac");
		if(postac == 0){
			postac = 1;
			PlayerPrefs.SetInt("Postac",postac);
			PlayerPrefs.Save();
		}
		if(!wybor.graj){
			gameObject.renderer.enabled=false ;
		}else{
			gameObject.renderer.enabled=true;
		}
	}
	void OnMouseDown () {
		if(stanKlawisza ==1){
			Application.LoadLevel("Gra");	
		}
		if(stanKlawisza ==2){
			Application.LoadLevel("Wybor");	
		}
		if(stanKlawisza ==3){
		}
		if(stanKlawisza ==4){
			TGGAWrapper.LogEvent("NowaGra2:" + Application.loadedLevelName);
			TGGAWrapper.LogEvent("WybranaPostać", postac);
			if(wybor.graj){
				Application.LoadLevel("Gra");	
			}
		}
		if(stanKlawisza ==5){
			Application.LoadLevel("Start");	
		}
	}
}
