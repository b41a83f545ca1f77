/*
 * Menu button whose stanKlawisza, set per instance, picks the scene to load on click. Values 1, 4
 * and 6 load Gra, 2 loads Wybor and 5 loads Start, and some of these log analytics events. Any
 * other value does nothing.
 */
using TGF.ConfigManager;
using UnityEngine;

public class NowaGRa : MonoBehaviour {
    public int stanKlawisza;
    public int tutek;
    public int postac = 1;
	
	// Use this for initialization
	void Start () {
        this.tutek = PlayerPrefs.GetInt("tutek");
		Debug.Log("tutek: " + this.tutek.ToString());

		if (Application.loadedLevelName == "tutek") {
			TGGAWrapper.LogEvent("Tutorial:Wyświetlenie", this.tutek);
		}
    }
	
	// Update is called once per frame
	void Update () {
        // Repairs a missing character choice every frame, so a Postac of 0 is replaced with 1
        // before Gra is loaded from this button.
        this.postac = PlayerPrefs.GetInt("Postac");
        if (this.postac == 0)
        {
            this.postac = 1;
            PlayerPrefs.SetInt("Postac", this.postac);

            PlayerPrefs.Save();
        }
    }

    void LoadTutek(){
        Application.LoadLevel("tutek");
    }
	
	void OnMouseDown() {
        if (this.stanKlawisza == 1) {
            if (Application.loadedLevelName == "tutek") {
                TGGAWrapper.LogEvent("Tutorial:Przechodzę do gry");
            }
            Application.LoadLevel("Gra");
        }
        else if (this.stanKlawisza == 2) {
            Application.LoadLevel("Wybor");
        }else if (this.stanKlawisza == 4) {
            TGGAWrapper.LogEvent("NowaGra:" + Application.loadedLevelName);
			Application.LoadLevel("Gra");
		} else if (this.stanKlawisza == 5) {
            TGGAWrapper.LogEvent("Powrót do Menu Głównego:" + Application.loadedLevelName);
			Application.LoadLevel("Start");
		} else if (this.stanKlawisza == 6) {
			Application.LoadLevel("Gra");
		}
    }
}
