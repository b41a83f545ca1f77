using System.Collections;
using UnityEngine;
using com.shephertz.app42.paas.sdk.csharp;
using com.shephertz.app42.paas.sdk.csharp.scoreboard;

/// <summary>
/// Posts scores to the App42 leaderboard. ListaWynikow starts PostScores by name.
/// </summary>
public class App42Wrapper : MonoBehaviour {
	private static App42Wrapper _Instance;

	/// <summary>
	/// Lazily finds the scene's wrapper on first access and caches it; returns null if none exists.
	/// </summary>
	public static App42Wrapper Instance
	{
		get
		{
			if (_Instance == null)
			{
				_Instance = (App42Wrapper)GameObject.FindObjectOfType(typeof(App42Wrapper));
			}

			return _Instance;
		}
	}

	IEnumerator PostScores (int wynik) {
		App42API.Initialize(TablicaWynikowController.App42APIKey, TablicaWynikowController.App42SecretKey);
		ScoreBoardService scoreBoardService = App42API.BuildScoreBoardService();
		// Callback keeps the reply in Callback.response.
		scoreBoardService.SaveUserScore(ListaWynikow.IdTablicyWynikow, SystemInfo.deviceUniqueIdentifier, wynik, new Callback());
		yield break;
	}
}
