/*
 * Holds point thresholds paired with codes and, once CheckPoints finds enough collected points,
 * fetches the current code's endpoint with the device identifier through a coroutine. Update
 * handles each stored reply once: a six-character reply is shown on the revealed canvas, otherwise
 * the next code is tried if its threshold is met. CloseDialog opens a redeem page for the shown
 * text.
 */
using UnityEngine;
using System.Collections;
using com.shephertz.app42.paas.sdk.csharp;
using UnityEngine.UI;

public class Callback : App42CallBack
{	public static string  response= string.Empty;
	/// <summary>
	/// Both handlers write the same static field, so whichever runs last decides its value.
	/// </summary>
	public void OnSuccess(object obj)
	{   response=obj.ToString();
	}
	
	public void OnException(System.Exception ex)
	{   Debug.Log("EDITEOR---"+ex.ToString());
		response=ex.ToString();
	}
}

[System.Serializable]
public struct RedeemCode{
	public string Code;
	public int MinPunkty;
	public RedeemCode(string code, int minPunkty){
		this.Code = code;
		this.MinPunkty = minPunkty;
	}
}


public class RedeemCodeController : MonoBehaviour {

	public Canvas UICanvas;
	public Text Code;
	public int CollectedPoints;
	private WWW www;
	private string response;
	private bool hasResponse = false;
	private int hashIdx = 0;
	/// <summary>
	/// MinPunkty values here never decrease, and hashIdx moves forward one entry for each reply
	/// that is not a code.
	/// </summary>
	private System.Collections.Generic.List<RedeemCode> codes;
	// Use this for initialization
	void Start () {
		codes = new System.Collections.Generic.List<RedeemCode>();
		codes.Add(new RedeemCode("REDEEM_CODE_KEY_1", 50));
		codes.Add(new RedeemCode("REDEEM_CODE_KEY_2", 60));
		codes.Add(new RedeemCode("REDEEM_CODE_KEY_3", 70));
		codes.Add(new RedeemCode("REDEEM_CODE_KEY_4", 90));
		codes.Add(new RedeemCode("REDEEM_CODE_KEY_5", 100));
		codes.Add(new RedeemCode("REDEEM_CODE_KEY_6", 110));
		codes.Add(new RedeemCode("REDEEM_CODE_KEY_7", 120));
		codes.Add(new RedeemCode("REDEEM_CODE_KEY_8", 150));
		codes.Add(new RedeemCode("REDEEM_CODE_KEY_9", 150));
		codes.Add(new RedeemCode("REDEEM_CODE_KEY_10", 150));
		transform.position = new Vector3(transform.position.x, transform.position.y, -100);
		UICanvas.gameObject.SetActive(false);
	}

	public void CheckPoints(){

		if(CollectedPoints >= codes[hashIdx].MinPunkty){
			string url = "http://contest-host.example/contest/app/request/"+codes[hashIdx].Code+"/"+SystemInfo.deviceUniqueIdentifier;
			www = new WWW(url);
			StartCoroutine(AppRequest());

		}
	}

	void Update () {
		if (response != null && !hasResponse)
        {
            hasResponse = true;

			// Only a six-character reply counts as a code; with 65 points, entry 0 (50) is
			// requested first, a different reply moves on to entry 1 (60), and entry 2 (70) is
			// never reached.
			if(response.Length == 6){
				transform.position = new Vector3(transform.position.x, transform.position.y, 0);
				UICanvas.gameObject.SetActive(true);
				Code.text = response;
			}
			else if(hashIdx+1 < codes.Count){
				if(CollectedPoints >= codes[hashIdx+1].MinPunkty){
					hashIdx++;
					// Clearing both lets the next reply be handled, and null keeps Update idle
					// until AppRequest stores that reply.
					hasResponse = false;
					response = null;
					string url = "http://contest-host.example/contest/app/request/"+codes[hashIdx].Code+"/"+SystemInfo.deviceUniqueIdentifier;
					www = new WWW(url);
					StartCoroutine(AppRequest());
				}
			}
        } 
	}



	//Zwracamy odpowiedz
	IEnumerator AppRequest(){
		yield return www;
		response = www.text;
	}

	public void CloseDialog(){
		Application.OpenURL("http://contest-host.example/contest/index.php/redeem/"+Code.text);
		Destroy(gameObject);
	}
}
