using UnityEngine;

/// <summary>
/// In-round hints. Stopa asks for a lane's hint when its item comes into view: the first time for
/// each lane its finger shows and the round pauses; the next tap hides the fingers and resumes.
/// </summary>
public class TutorialExtendedController : MonoBehaviour {
	public enum FingerTap { Left, Middle, Right }

	// One finger object per lane, in the order of FingerTap.
	public GameObject[] Fingers;
	private bool[] shown = new bool[3];
	private bool paused;

	public void ShowTutorial (FingerTap finger) {
		if (shown[(int)finger]) {
			return;
		}
		shown[(int)finger] = true;
		Fingers[(int)finger].SetActive(true);
		paused = true;
		Time.timeScale = 0;
	}

	void Update () {
		if (paused && Input.touches.Length > 0 && Input.GetTouch(0).phase == TouchPhase.Began) {
			paused = false;
			foreach (GameObject finger in Fingers) {
				finger.SetActive(false);
			}
			Time.timeScale = 1;
		}
	}
}
