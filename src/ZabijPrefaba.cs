using UnityEngine;

/// <summary>
/// Destroys its object after 1.5 seconds of scaled game time, so it does not count down while time
/// is paused.
/// </summary>
public class ZabijPrefaba : MonoBehaviour {
	private float czas=0;
	private float Maxczas=1.5f;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		czas = czas+1 * Time.deltaTime;
		if(czas > Maxczas){
			Destroy(gameObject);
		}
	}
}
