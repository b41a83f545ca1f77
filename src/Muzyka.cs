/*
 * Sound toggle button. On start it makes sure Postac, tutek and muzyka hold saved values, then
 * plays or stops the music and shows the matching sprite. A click flips the saved setting. A
 * muzyka value of 1 means on, 2 means off, and 0 (unset) is treated as on.
 */
using UnityEngine;

public class Muzyka : MonoBehaviour
{
    public Sprite sprite0;
    public Sprite sprite1;
    private SpriteRenderer spriteRenderer;
    public AudioSource audio;
    public int muzyka = 1;
    public int tutek;
    public int postac;

    // Use this for initialization
    void Start()
    {
        this.postac = PlayerPrefs.GetInt("Postac");
        if (this.postac == 0)
        {
            this.postac = 1;
            PlayerPrefs.SetInt("Postac", this.postac);
            PlayerPrefs.Save();
        }

        // tutek counts how many times this Start has run, beginning at 1 on first launch. NowaGRa
        // and Koniec read it for analytics.
        this.tutek = 0;
        this.tutek = PlayerPrefs.GetInt("tutek");
        if (this.tutek == 0)
        {
            this.tutek = this.tutek + 1;
            PlayerPrefs.SetInt("tutek", this.tutek);
            PlayerPrefs.Save();
        }
        else
        {
            this.tutek = this.tutek + 1;
            PlayerPrefs.SetInt("tutek", this.tutek);
            PlayerPrefs.Save();
        }

        this.spriteRenderer = this.GetComponent<SpriteRenderer>();

        //pobranie danych PlayerPref
        muzyka = PlayerPrefs.GetInt("muzyka");

        if(this.muzyka == 0)
        {
            this.muzyka = 1;
            PlayerPrefs.SetInt("muzyka", this.muzyka);
            PlayerPrefs.Save();
        }

        if (this.muzyka == 1)
        {
            audio.Play();
            spriteRenderer.sprite = this.sprite0;
        }
        else if (this.muzyka == 2)
        {
            audio.Stop();
            spriteRenderer.sprite = this.sprite1;
        }
    }
    void OnMouseDown()
    {
        string stanMuzyki = string.Empty;
        // Rereads the saved value so that a change made by another toggle is respected. A value
        // other than 1 or 2 is written back unchanged.
        this.muzyka = PlayerPrefs.GetInt("muzyka");

        if (this.muzyka == 1)
        {
            stanMuzyki = "off";
            audio.Stop();
            this.muzyka = 2;
            this.spriteRenderer.sprite = this.sprite1;
        }
        else if (this.muzyka == 2)
        {
            stanMuzyki = "on";
            audio.Play();
            this.muzyka = 1;
            this.spriteRenderer.sprite = this.sprite0;
        }

        PlayerPrefs.SetInt("muzyka", this.muzyka);
        PlayerPrefs.Save();
    }

    // Update is called once per frame
    void Update()
    {

    }
}
