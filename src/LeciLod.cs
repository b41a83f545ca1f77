/*
 * Plays the end-of-round pour. A single new touch starts it, hides objects tagged doukrycia and
 * sets the animator's oblej flag. After that, Update spawns woda and lod_spadaj instances at
 * random x positions at y 3.2. The number of instances grows with the last saved score, and once
 * the ice count is used up the scene moves to the end screen.
 */
using System;
using UnityEngine;

public class LeciLod : MonoBehaviour
{
    public float lodX = 0.2f;
    public GameObject lod_spadaj;
    public GameObject woda;
    public UnityEngine.Animator Oblej;
	public AudioSource audio,audio2;
	public int liczniklodu= 1;
	public int tmp_spad, tmp_spad2;
	public float czas, czas2;
	public int liczbaLos;
	public int liczniklodu2 = 1;
	public bool oblej;
    public int muzyka;

    // Use this for initialization
    void Start () {
        this.muzyka = PlayerPrefs.GetInt("muzyka");
		// The ice count is the saved score plus one, capped at 50, and the water count is thirty
		// times that. For example, 10 points gives 11 ice and 330 water instances, while 0 points
		// gives none of either.
		this.liczniklodu = PlayerPrefs.GetInt("Punkty");
		if (this.liczniklodu > 0) {
            this.liczniklodu = this.liczniklodu + 1;
            if (this.liczniklodu > 50 ) {
                this.liczniklodu = 50;
            }

            this.liczniklodu2 = this.liczniklodu * 30;
        }
        else
        {
            this.liczniklodu = 0;
            this.liczniklodu2 = 0;
        }
    }

    private void EndGame() {
        Debug.Log("end game");
        Application.LoadLevel("koniecgry");
    }

    // Update is called once per frame

    void Update()
    {
        // Reacts only when exactly one finger is down, and only on the frame that touch began.
        // audio plays when there is ice to pour and audio2 plays otherwise, each only if it is not
        // already playing.
        if (Input.touches.Length > 0 && Input.touches.Length == 1)
        {
            Touch jeden = Input.GetTouch(0);
            if (jeden.phase == TouchPhase.Began)
            {
            	this.oblej = true;
                if (this.muzyka == 1)
                {
                    if (this.liczniklodu > 0)
                    {
                        if (this.audio.isPlaying == false)
                        {
                            this.audio.Play();
                        }
                    }
                    else
                    {
                        if (this.audio2.isPlaying == false)
                        {
                            this.audio2.Play();
                        }
                    }
                }
                GameObject[] objTab = GameObject.FindGameObjectsWithTag("doukrycia");
                foreach (GameObject objW in objTab)
                {
                    objW.GetComponent<Renderer>().enabled = false;
                }

                this.Oblej.SetBool("oblej",true);
            }
        }

		if (this.oblej ) 
		{
			this.czas = this.czas + (1 * Time.deltaTime);
			this.czas2 = this.czas2 + (1 * Time.deltaTime);
			// The 0.002-second water threshold is shorter than a frame at typical frame rates, so
			// a water instance is considered every frame until the count is spent.
			if (this.czas2 > 0.002f) {

				this.liczbaLos = UnityEngine.Random.Range(1, 7);
				switch (this.liczbaLos) 
				{
				case 1:
					this.lodX = -0.2f;
					break;
				case 2:
					this.lodX = -0.1f;
					break;
				case 3:
					this.lodX = 0.12f;
					break;
				case 4:
					this.lodX = 0.23f;
					break;
				case 5:
					this.lodX = 0.34f;
					break;
				case 6:
					this.lodX = 0.44f;
					break;
                case 7:
                    this.lodX = 0.55f;
                    break;
                case 8:
                    this.lodX = 0.66f;
                    break;
                case 9:
                    this.lodX = 0.76f;
                    break;
                default:
					this.lodX = 0.23f;
					break;
				}
				this.tmp_spad2++;
				if (this.tmp_spad2 <= this.liczniklodu2) {

					GameObject.Instantiate (this.woda, new Vector2 (this.lodX, 3.2f), Quaternion.Euler (0, 0, 0));
				}
				this.czas2 = 0;
			}

			// Every 0.03 seconds one ice instance spawns until tmp_spad passes liczniklodu. Each
			// tick after that schedules EndGame one second later.
			if (this.czas > 0.03f)
			{

				this.liczbaLos = UnityEngine.Random.Range(1, 7);
				switch (this.liczbaLos) 
				{
				case 1:
					this.lodX = -0.2f;
					break;
				case 2:
					this.lodX = -0.1f;
					break;
				case 3:
					this.lodX = 0.12f;
					break;
				case 4:
					this.lodX = 0.23f;
					break;
				case 5:
					this.lodX = 0.34f;
					break;
                case 6:
                    this.lodX = 0.55f;
                    break;
                case 7:
                    this.lodX = 0.76f;
                    break;
                }
				this.tmp_spad++;
				if (this.tmp_spad <= this.liczniklodu) {
                 
                    GameObject.Instantiate(this.lod_spadaj, new Vector2(this.lodX, 3.2f), Quaternion.Euler(0, 0, 0)); 
				} else {
                    this.Invoke("EndGame", 1.0f);
				}
				this.czas = 0;
			}
        }
    }
}
