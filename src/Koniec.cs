/*
 * Fills the end screen from the saved Punkty and Best, passes the score to RedeemCodeObj and logs
 * analytics events. It also increments the PlayedGames counter, shows how many total points the
 * next locked character needs and submits the score through ListaWynikow.
 */
using TGF.ConfigManager;
using UnityEngine;

public class Koniec : MonoBehaviour {
    public TxtKoniec 	txt;
    public TxtKoniec2	txt2;

    public UnityEngine.UI.Text txtUnlock;
	public UnityEngine.UI.Text txtBest;
	public UnityEngine.UI.Text txtScore;

    public GameObject homeButton;
    public GameObject UnlockCharacter;

    public RedeemCodeController RedeemCodeObj;

	public int Punkty = 666;
	public int Best = 666;
	
	// Use this for initialization
	void Start () {
		this.Punkty = PlayerPrefs.GetInt("Punkty");
		this.Best = PlayerPrefs.GetInt("Best");
		
		this.txtBest.text = this.Best.ToString();
		this.txtScore.text = this.Punkty.ToString();

		// Setting game local score
		this.RedeemCodeObj.CollectedPoints = this.Punkty;
		this.RedeemCodeObj.CheckPoints();

		int tutek = PlayerPrefs.GetInt("tutek");
        TGGAWrapper.LogEvent("ZdobytePunkty", this.Punkty);
        TGGAWrapper.LogEvent("ZdobytePunkty:Tutorial" + tutek.ToString(), this.Punkty);

        int playedGames = 0;
        // PlayedGames starts at 0 when the key is absent and grows by one per visit. ListaWynikow
        // compares it with the achievement thresholds.
        if (PlayerPrefs.HasKey("PlayedGames")) {
            playedGames = PlayerPrefs.GetInt("PlayedGames");
        }
        playedGames++;
        PlayerPrefs.SetInt("PlayedGames", playedGames);
        PlayerPrefs.Save();

		// Calculate and set HomeButton position
		Vector3 topLeft = Camera.main.ScreenToWorldPoint(new Vector3(0.0f, 0.0f));
		// Screen point (0,0) is the bottom-left corner, so its world x is the screen's left edge.
		// Adding half the rendered width puts the button's left edge flush with it.
		this.homeButton.transform.position = new Vector3(topLeft.x + (homeButton.GetComponent<Renderer>().bounds.size.x / 2), this.homeButton.transform.position.y, this.homeButton.transform.position.z);
		
		// Calculate points to unlock character
		int allpunkty = PlayerPrefs.GetInt("allpunkty");
		// Shows the shortfall to the first character in list order whose MinPunkty exceeds the
		// total. For example, a total of 120 and a threshold of 200 shows 80. If no character
		// qualifies, the text is left unchanged.
		foreach (Postac character in UstawieniaGry.Instance.Postaci) {
			if (allpunkty < character.MinPunkty) {
				this.txtUnlock.text = (character.MinPunkty - allpunkty).ToString();
				break;
			}
		}
		UstawieniaGry.Instance.CheckPointsToUnlockCharacter(this.UnlockCharacter);
		ListaWynikow.ZapiszWynik(this.Punkty);
	}
	
	// Update is called once per frame
	void Update () {

    }
}
