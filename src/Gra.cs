/*
 * Runs one round of play. Start restores saved settings, shows the chosen character's sprites and
 * primes the timing. Update then advances a timer scaled by the difficulty factor. Each time the
 * timer passes the interval from Losowanie, Update calls jebaj to spawn a new row of one to three
 * Stopa prefab instances. Other components report results through shared public fields: the click
 * flags toggle the three bucket states, and setting sprawdzstanGry along with the stanStopy values
 * makes Update award a point or end the game. Game over stops the music and schedules EndGame,
 * which saves the scores and loads the end scene.
 */
using System;
using UnityEngine;
using TGF.ConfigManager;
using TGF.GameBackend;

public class Gra : MonoBehaviour
{
    public AudioSource audio, audio2;
    public AudioSource audio3;
    public AudioSource audio4;
    public float czasNitroMax = 0.1f;
    public int ileWiader = 1;
    public float predkosc = 2;
    public float czasNogi = 0.99f;

    /// <summary>
    /// These are per-column results, read once whenever sprawdzstanGry is set. A value of 2 ends
    /// the game and a value of 1 scores a point. Update resets all three to 0 after each check.
    /// </summary>
    public int stanStopy1, stanStopy2, stanStopy3;
    public int aktGra = 1;

    public int aktWiersz = 0;

    public bool nitro = false;
    public float czasNitro;

    /// <summary>
    /// This is a one-shot request set by other components. Update clears it before evaluating
    /// stanStopy, so each request is handled exactly once.
    /// </summary>
    public bool sprawdzstanGry = false;
    public bool koniecGry = false;

    public float predkoscSpadania = 0;

    /// <summary>
    /// These are the current bucket states for the three columns, toggled between 1 and 2 by the
    /// klikWiadro flags. The b fields hold each state as it was one spawn back, and the c fields
    /// hold it two spawns back.
    /// </summary>
    public int stanWiadra;
    public int stanWiadra2;
    public int stanWiadra3;
    public int bstanWiadra;
    public int bstanWiadra2;
    public int bstanWiadra3;
    public int cstanWiadra;
    public int cstanWiadra2;
    public int cstanWiadra3;

    public int klikWiadro1;
    public int klikWiadro2;
    public int klikWiadro3;

    /// <summary>
    /// These hold the Stopa counts of the newest row and of the two rows before it. jebaj uses the
    /// two older counts to force columns 2 and 3.
    /// </summary>
    public int ilewRzedzie;
    public int ilewRzedzieBylo;
    public int ilewRzedzieBylo2;

    public bool zabijAll;
    public bool zabilem;

    public Kamera kamera;
    public TxtPkt txt;
    public int NrStopy;
    public float czas;
    public GameObject prefab;
    public bool playKolko;
    public int licznikPuszczen;
    public int punkty;
    public int bestpunkty;
    public int allpunkty;
    public int ilepunkty;
    public int losujczas;
    public int ileNiebieskich;
    public int liczbaLos;
    public int muzyka;

    // Use this for initialization
    void Start()
    {
        // A muzyka value of 1 means sound is on. aktGra is read before the zero fix below, so a
        // missing Postac key still selects audio3 here.
        this.muzyka = PlayerPrefs.GetInt("muzyka");
        this.aktGra = PlayerPrefs.GetInt("Postac");
        if (this.muzyka == 1)
        {
            if (this.aktGra == 6)
            {
                this.audio4.Play();
            }
            else
            {
                this.audio3.Play();
            }
        }

        // czas starts at 1.5, which is above the 1.2 interval that Losowanie returns for zero
        // points. With a non-negative difficulty factor, the first row therefore spawns on the
        // first timer tick instead of after a full interval.
        this.czas = 1.5f;
        this.predkosc = 4;
        this.punkty = 0;
        this.bestpunkty = PlayerPrefs.GetInt("Best");
        this.allpunkty = PlayerPrefs.GetInt("allpunkty");

        this.czasNogi = this.Losowanie(this.punkty);

        // A Postac value of 0 means no character was saved yet. It is replaced by character 1 and
        // written back, so later reads of Postac get the same choice.
        if (this.aktGra == 0)
        {
            this.aktGra = 1;

            PlayerPrefs.SetInt("Postac", aktGra);
            PlayerPrefs.Save();
        }

        // Each character number from 1 to 7 enables the renderers of every object with that
        // character's tag. Any other value enables none, leaving all character sprites as the
        // scene set them.
        if (this.aktGra == 1)
        {
            GameObject[] objTab = GameObject.FindGameObjectsWithTag("zbyszek");
            foreach (GameObject objW in objTab)
            {
                objW.GetComponent<Renderer>().enabled = true;
            }
        }
        else if (this.aktGra == 2)
        {
            GameObject[] objTab = GameObject.FindGameObjectsWithTag("pingwin");
            foreach (GameObject objW in objTab)
            {
                objW.GetComponent<Renderer>().enabled = true;
            }
        }
        else if (this.aktGra == 3)
        {
            GameObject[] objTab = GameObject.FindGameObjectsWithTag("bill");
            foreach (GameObject objW in objTab)
            {
                objW.GetComponent<Renderer>().enabled = true;
            }
        }
        else if (this.aktGra == 4)
        {
            GameObject[] objTab = GameObject.FindGameObjectsWithTag("angry");
            foreach (GameObject objW in objTab)
            {
                objW.GetComponent<Renderer>().enabled = true;
            }
        }
        else if (this.aktGra == 5)
        {
            GameObject[] objTab = GameObject.FindGameObjectsWithTag("house");
            foreach (GameObject objW in objTab)
            {
                objW.GetComponent<Renderer>().enabled = true;
            }
        }
        else if (this.aktGra == 6)
        {
            GameObject[] objTab = GameObject.FindGameObjectsWithTag("santa");
            foreach (GameObject objW in objTab)
            {
                objW.GetComponent<Renderer>().enabled = true;
            }
        }
        else if (this.aktGra == 7)
        {
            GameObject[] objTab = GameObject.FindGameObjectsWithTag("walenty");
            foreach (GameObject objW in objTab)
            {
                objW.GetComponent<Renderer>().enabled = true;
            }
        }

        if (Application.loadedLevelName == "Gra") {
            TGGAWrapper.LogEvent("Gra", this.aktGra);
        }

        // Seeds the bucket history with the same shift that Update performs after each spawn. A
        // zero previous state becomes 1 and is moved into c, then b takes the current state.
        // Example: stanWiadra 2 with bstanWiadra 0 gives cstanWiadra 1 and bstanWiadra 2.
        if (this.bstanWiadra == 0)
        {
            this.bstanWiadra = 1;
        }

        this.cstanWiadra = this.bstanWiadra;
        this.bstanWiadra = this.stanWiadra;

        if (this.bstanWiadra2 == 0)
        {
            this.bstanWiadra2 = 1;
        }

        this.cstanWiadra2 = this.bstanWiadra2;
        this.bstanWiadra2 = this.stanWiadra2;


        if (this.bstanWiadra3 == 0)
        {
            this.bstanWiadra3 = 1;
        }

        this.cstanWiadra3 = this.bstanWiadra3;
        this.bstanWiadra3 = this.stanWiadra3;
    }

    /// <summary>
    /// Spawns one row at y 7.3 across three columns and returns how many instances it placed. Each
    /// column is a coin flip from Random.Range, whose upper bound is exclusive, so Range(1,3)
    /// yields 1 or 2 and only 1 spawns column 1. The row counts passed in can force columns 2 and
    /// 3, and column 3 is forced when nothing else spawned, so the result is 1 to 3.
    /// </summary>
    public int jebaj(int ktoraStopa, int ileWiader, int ilewRzedzieBylo, int ilewRzedzieBylo2, int aktWiersz)
    {
        // NrStopy alternates 1, 2, 1, 2 across calls.
        this.NrStopy++;
        if (this.NrStopy > 2)
            this.NrStopy = 1;

        var il = 0;

        this.ileNiebieskich = 0;

        ktoraStopa = UnityEngine.Random.Range(1, 3);

        if (ktoraStopa == 1)
        {
            il = il + 1;
            GameObject stopa = (GameObject.Instantiate(this.prefab,  new Vector2(-2.1f, 7.3f), Quaternion.Euler(0, 0, 0)) as GameObject);
            stopa.GetComponent<Stopa>().nrStopy = ktoraStopa;
            stopa.GetComponent<Stopa>().nrRzedu = 1;
            stopa.GetComponent<Stopa>().nrWiersza = aktWiersz;
        }

        // Range(2,4) yields 2 or 3, and only 2 spawns column 2.
        ktoraStopa = UnityEngine.Random.Range(2, 4);

        // Column 2 is forced whenever the row two spawns back held exactly one instance.
        if (ilewRzedzieBylo2 == 1 && ilewRzedzieBylo2 == 1)
        {
            ktoraStopa = 2;
        }

        if (ktoraStopa == 2)
        {
            il = il + 1;
            GameObject stopa = (GameObject.Instantiate(this.prefab, new Vector2(-0.02f, 7.3f), Quaternion.Euler(0, 0, 0)) as GameObject);
            stopa.GetComponent<Stopa>().nrRzedu = 2;
            stopa.GetComponent<Stopa>().nrWiersza = aktWiersz;
            stopa.GetComponent<Stopa>().nrStopy = ktoraStopa;
            stopa.GetComponent<Stopa>().liczbaLos = this.liczbaLos;
        }

        ktoraStopa = UnityEngine.Random.Range(3, 5);

        // Column 3 is forced when both previous rows held one instance each. In that case column 2
        // is forced too, so the row holds two or three.
        if (ilewRzedzieBylo == 1 && ilewRzedzieBylo2 == 1)
        {
            ktoraStopa = 3;
        }

        // If columns 1 and 2 both skipped, column 3 is placed, which keeps every row from being
        // empty.
        if (il == 0)
        {
            ktoraStopa = 3;
        }

        // liczbaLos is redrawn as 3 or 4 only after column 2 has copied the previous draw. Column
        // 2 therefore carries the value from the prior call, while column 3 gets this fresh one.
        this.liczbaLos = UnityEngine.Random.Range(3, 5);

        if (ktoraStopa == 3)
        {
            il = il + 1;
            GameObject stopa = (GameObject.Instantiate(this.prefab,  new Vector2(2.04f, 7.3f), Quaternion.Euler(0, 0, 0)) as GameObject);
            stopa.GetComponent<Stopa>().nrStopy = ktoraStopa;
            stopa.GetComponent<Stopa>().nrRzedu = 3;
            stopa.GetComponent<Stopa>().nrWiersza = aktWiersz;
            stopa.GetComponent<Stopa>().liczbaLos = this.liczbaLos;
        }

        return il;
    }

    /// <summary>
    /// Maps the score to pacing. It sets predkoscSpadania and losujczas as side effects and returns
    /// the next spawn interval, which it also stores in czasNogi. Example: 37 points falls in the
    /// 35 to 39 band, giving predkoscSpadania 1.6, losujczas 4 and an interval of 1.05 seconds. The
    /// bands below 30 require zabilem to be false. With zabilem true and fewer than 30 points no
    /// band matches, so the defaults set above stand and predkoscSpadania keeps its previous value.
    /// </summary>
    public float Losowanie(int punkty)
    {
        // This random value of 1 to 11 survives only where no band sets losujczas, which happens
        // from 115 points up and in the unmatched case.
        this.losujczas = UnityEngine.Random.Range(1, 12);
        this.czasNogi = 1.2f;

        if (punkty < 5 && zabilem == false)
        {
            this.losujczas = 1;
            this.predkoscSpadania = 1f;
            this.czasNogi = 1.2f;
        }
        else if (punkty >= 5 && punkty < 10 && zabilem == false)
        {
            this.losujczas = 2;
            this.predkoscSpadania = 1.1f;
            this.czasNogi = 1.2f;
        }
        else if (punkty >= 10 && punkty < 20 && zabilem == false)
        {
            this.losujczas = 2;
            this.predkoscSpadania = 1.2f;
            this.czasNogi = 1.2f;
        }
        else if (punkty >= 20 && punkty < 25 && zabilem == false)
        {
            this.losujczas = 3;
			this.predkoscSpadania = 1.3f;
			this.czasNogi = 1.2f;
        }
        else if (punkty >= 25 && punkty < 30 && zabilem == false)
        {
            this.losujczas = 3;
            this.czasNogi = 1.1f;
            this.predkoscSpadania = 1.4f;
        }
        else if (punkty >= 30 && punkty < 35)
        {
            this.predkoscSpadania = 1.5f;
            this.losujczas = 4;
            this.czasNogi = 1.1f;
        }
		else if (punkty >= 35 && punkty < 40)
        {
            this.predkoscSpadania = 1.6f;
            this.losujczas = 4;
            this.czasNogi = 1.05f;
        }
        else if (punkty >= 40 && punkty < 45)
        {
            this.losujczas = 5;
            this.predkoscSpadania = 1.8f;
            this.czasNogi = 1.05f;
        }
        else if (punkty >= 45 && punkty < 55)
        {
            this.losujczas = 5;
            this.czasNogi = 1.0f;
			this.predkoscSpadania = 1.8f;
        }
        else if (punkty >= 55 && punkty < 65)
        {
            this.losujczas = 6;
            this.czasNogi = 1.0f;

            this.predkoscSpadania = 2f;
        }
        else if (punkty >= 65 && punkty < 75)
        {
            this.predkoscSpadania = 2.2f;
            this.czasNogi = 1.0f;
            this.losujczas = 7;
        }
		else if (punkty >= 75 && punkty < 95)
        {
            this.predkoscSpadania = 2.3f;
            this.losujczas = 8;
            this.czasNogi = 0.9f;
        }
        else if (punkty >= 95 && punkty < 105)
        {
            this.predkoscSpadania = 2.4f;
            this.losujczas = 9;
            this.czasNogi = 0.85f;
        }
        else if (punkty >= 105 && punkty < 115)
        {
            this.predkoscSpadania = 2.5f;
            this.losujczas = 10;
            this.czasNogi = 0.9f;
        }

        else if (punkty >= 115 && punkty < 130)
        {
            this.predkoscSpadania = 2.6f;
            this.czasNogi = 0.9f;
        }
        else if (punkty >= 130 && punkty < 150)
        {
            this.predkoscSpadania = 2.7f;
            this.czasNogi = 0.90f;
        }
        else if (punkty >= 150 && punkty < 170)
        {
            this.predkoscSpadania = 2.8f;
            this.czasNogi = 0.90f;
        }
        else if (punkty >= 170 && punkty < 190)
        {
            this.predkoscSpadania = 2.9f;
            this.czasNogi = 0.90f;
        }
        else if (punkty >= 190 && punkty < 210)
        {
            this.predkoscSpadania = 3.0f;
            this.czasNogi = 0.9f;
        }
        else if (punkty >= 210 && punkty < 240)
        {
            this.predkoscSpadania = 3.05f;
            this.czasNogi = 0.9f;
        }
        else if (punkty >= 240 && punkty < 270)
        {
            this.predkoscSpadania = 3.1f;
            this.czasNogi = 0.9f;
        }
        else if (punkty >= 270 && punkty < 300)
        {
            this.predkoscSpadania = 3.15f;
            this.czasNogi = 0.9f;
        }
        else if (punkty >= 300)
        {
            // From 300 points up, the interval stays at 0.9 and predkoscSpadania stays at 3.25.
            this.predkoscSpadania = 3.25f;
            this.czasNogi = 0.9f;
        }

        return this.czasNogi;
    }

    /// <summary>
    /// Persists the round: the last score, the best score and a running total, which are keys that
    /// Koniec reads on start. It then loads the end scene.
    /// </summary>
    private void EndGame() {
        PlayerPrefs.SetInt("Punkty", this.ilepunkty);
        PlayerPrefs.SetInt("Best", this.bestpunkty);

        // ilepunkty is only updated for positive scores, so a zero-point round adds and saves
        // whatever ilepunkty held before.
        this.allpunkty = this.allpunkty + this.ilepunkty;

        PlayerPrefs.SetInt("allpunkty", this.allpunkty);
        PlayerPrefs.Save();

        Application.LoadLevel("koniecgry");
    }

    // Update is called once per frame
    void Update()
    {
        // Each pending click flips its bucket between states 1 and 2 and clears its flag. A bucket
        // in any other state leaves its flag set.
        if (this.klikWiadro1 == 1)
        {
            if (this.stanWiadra == 1)
            {
                this.klikWiadro1 = 0;
                this.stanWiadra = 2;
            }
            else if (this.stanWiadra == 2)
            {
                this.klikWiadro1 = 0;
                this.stanWiadra = 1;
            }
        }

        if (this.klikWiadro2 == 1)
        {
            if (this.stanWiadra2 == 1)
            {
                this.klikWiadro2 = 0;
                this.stanWiadra2 = 2;
            }
            else if (this.stanWiadra2 == 2)
            {
                this.klikWiadro2 = 0;
                this.stanWiadra2 = 1;
            }
        }

        if (this.klikWiadro3 == 1)
        {
            if (this.stanWiadra3 == 1)
            {
                this.klikWiadro3 = 0;
                this.stanWiadra3 = 2;
            }
            else if (this.stanWiadra3 == 2)
            {
                this.klikWiadro3 = 0;
                this.stanWiadra3 = 1;
            }
        }

        if (this.sprawdzstanGry)
        {
            this.sprawdzstanGry = false;
            // A state of 2 in any column ends the game. Only the first such column, checked in the
            // order w1, w2, w3, has its tagged Blink object played.
            if (this.stanStopy1 == 2 || this.stanStopy2 == 2 || this.stanStopy3 == 2)
            {
                string hit = null;

                if (this.stanStopy1 == 2) {
                    hit = "w1";
                } else if (this.stanStopy2 == 2) {
                    hit = "w2";
                } else if (this.stanStopy3 == 2) {
                    hit = "w3";
                }

                if (hit != null) {
                    GameObject blinkObj = GameObject.FindGameObjectWithTag(hit);
                    if (blinkObj != null) {
                        Blink blink = blinkObj.GetComponent<Blink>();
                        if (blink != null) {
                            blink.Play();
                        }
                    }
                }

                // This raises the best score in memory only; EndGame is what writes it to
                // PlayerPrefs.
                if (this.bestpunkty < this.punkty)
                {
                    this.bestpunkty = this.punkty;
                }

                if (this.punkty > 0)
                {
                    this.ilepunkty = this.punkty;
                }

                this.audio.Stop();
                this.audio3.Stop();
                this.audio4.Stop();
                if (this.muzyka == 1)
                {
                    this.audio2.Play();
                }

                this.koniecGry = true;
            }

            // A check awards at most one point, however many columns report 1. If the same check
            // also held a 2, koniecGry was set just above, so it scores nothing.
            if (this.stanStopy1 == 1 || this.stanStopy2 == 1 || this.stanStopy3 == 1)
            {
                if (this.koniecGry == false)
                {
                    this.punkty = this.punkty + 1;
                    if (this.muzyka == 1)
                    {
                        this.audio.Play();
                    }
                }
            }

            this.stanStopy1 = 0;
            this.stanStopy2 = 0;
            this.stanStopy3 = 0;
        }

        // IsInvoking keeps EndGame from being rescheduled every frame while its one-second delay
        // runs. The timer and spawning below stop once koniecGry is set.
        if (this.koniecGry)
        {
            if (!this.IsInvoking("EndGame"))
                this.Invoke("EndGame", 1f);
        }
        else
        {

            // The timer advances by frame time multiplied by the difficulty factor. For example, a
            // factor of 2 reaches a 1.0 interval in half a second.
            this.czas = this.czas + ((1 * Time.deltaTime) * GameSettings.Instance.LevelOfDifficulty);
            this.txt.txtPukty = string.Empty + this.punkty;

            // On each spawn, Update picks the next interval from the current score, advances the
            // row index through 1 to 5 and spawns the row. It then shifts the row-count history,
            // resets the timer and shifts each bucket state into its b and c history. The row
            // counts must shift after jebaj so that it sees the two previous rows, not the new
            // one.
            if (this.czas > this.czasNogi)
            {
                this.licznikPuszczen = this.licznikPuszczen + 1;
                this.czasNogi = this.Losowanie(this.punkty);
                this.aktWiersz = this.aktWiersz + 1;
                if (this.aktWiersz > 5)
                    this.aktWiersz = 1;
                this.ilewRzedzie = this.jebaj(1, 3, this.ilewRzedzieBylo, this.ilewRzedzieBylo2, this.aktWiersz);
                this.ilewRzedzieBylo2 = this.ilewRzedzieBylo;
                this.ilewRzedzieBylo = this.ilewRzedzie;
                this.czas = 0;

                this.cstanWiadra = this.bstanWiadra;
                this.bstanWiadra = this.stanWiadra;

                this.cstanWiadra2 = this.bstanWiadra2;
                this.bstanWiadra2 = this.stanWiadra2;

                this.cstanWiadra3 = this.bstanWiadra3;
                this.bstanWiadra3 = this.stanWiadra3;
            }
        }
    }
}
