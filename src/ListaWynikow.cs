/*
 * Wraps Google Play Games sign-in, the leaderboard and achievements behind static methods so any
 * scene can call them. Static fields hold the sign-in result and the time of the last attempt.
 * ZapiszWynik and PokazTablice retry sign-in after 60 and 15 minutes respectively before acting.
 * The component's Start activates the platform, signs in silently and registers achievement
 * thresholds by games played.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using GooglePlayGames;

public class ListaWynikow : MonoBehaviour
{
    public static string IdTablicyWynikow = "LEADERBOARD_ID";

    public static string App42APIKey = "APP42_API_KEY";
    public static string App42SecretKey = "APP42_SECRET_KEY";

    /// <summary>
    /// This defaults to DateTime.MinValue, so before any attempt the elapsed-time checks always
    /// pass.
    /// </summary>
    private static DateTime czasOstatniegoLogowania;

    private static bool zalogowany = false;
    private static string nazwaUzytkownika = string.Empty;

    private static List<BasicAchievement> achievements = new List<BasicAchievement>();

    // Use this for initialization
    void Start(){
        Aktywuj(); 
        ListaWynikow.Zaloguj(false);

        achievements.Add(new BasicAchievement("ACHIEVEMENT_ID_1", 1));
        achievements.Add(new BasicAchievement("ACHIEVEMENT_ID_10", 10));
        achievements.Add(new BasicAchievement("ACHIEVEMENT_ID_50", 50));
        achievements.Add(new BasicAchievement("ACHIEVEMENT_ID_100", 100));
        achievements.Add(new BasicAchievement("ACHIEVEMENT_ID_1000", 1000));
    }

    // Update is called once per frame
    void Update(){
    }

    /// <summary>
    /// Tapping shows the leaderboard when signed in. Otherwise it signs in and shows the
    /// leaderboard from the callback on success.
    /// </summary>
    void OnMouseDown() {
        if (ListaWynikow.zalogowany)
        {
            ListaWynikow.PokazTablice();
        }
        else
        {
            ListaWynikow.Aktywuj();
            ListaWynikow.Zaloguj(true);
        }
    }

    public static void Zaloguj(bool pokazTablice){
        Social.localUser.Authenticate(success => {
            ListaWynikow.zalogowany = success;
            ListaWynikow.czasOstatniegoLogowania = DateTime.Now;

            if (success) {
                ListaWynikow.nazwaUzytkownika = Social.localUser.userName;

                if (pokazTablice) {
                    PokazTablice();
                }
            }
        });
    }

    public static void Aktywuj(){
        PlayGamesPlatform.Activate();
    }

	public static void ZapiszWynik(int wynik){
        // Jeżeli gracz nie jest zalogowany w Google Play Games
        // a minęło ponad godzinę od ostatniej próby zalogowania to ponów próbę
        if (ListaWynikow.zalogowany == false && DateTime.Now.Subtract(ListaWynikow.czasOstatniegoLogowania).TotalMinutes >= 60)
        {
            ListaWynikow.Aktywuj();
            ListaWynikow.Zaloguj(false);
        }

        // Uses the sign-in state as it stands at this point; the retry above changes it only once
        // its callback has run.
        if (ListaWynikow.zalogowany) {
            Social.ReportScore(wynik, IdTablicyWynikow, success => { });

            var total = achievements.Count;
            // Walks from the end so the highest threshold met wins, and only that one is reported.
            // With the thresholds registered in Start and 57 played games, only the 50-game
            // achievement is reported.
            for (int i = total - 1; i >= 0; i--)
            {
                BasicAchievement achievement = achievements[i];
                if (PlayerPrefs.GetInt("PlayedGames") >= achievement.MinGames)
                {
                    Social.ReportProgress(achievement.AchievementId, 1.0, success => {
                        Debug.Log("Social save achievement");
                    });
                    break;
                }
            }
        }
    }

    public static void PokazTablice(){
        // Jeżeli gracz nie jest zalogowany w Google Play Games
        // a minęło ponad 15 minut od ostatniej próby zalogowania to ponów próbę
        if (ListaWynikow.zalogowany == false && DateTime.Now.Subtract(ListaWynikow.czasOstatniegoLogowania).TotalMinutes >= 15)
        {
            ListaWynikow.Aktywuj();
            ListaWynikow.Zaloguj(true);
        }
        ((PlayGamesPlatform)Social.Active).ShowLeaderboardUI(IdTablicyWynikow); 
    }

    // app42
    public static void LogowanieWynikow(int wynik)
    {
        // Starts the PostScores coroutine by name on the App42Wrapper instance, passing the score
        // as its argument.
        App42Wrapper.Instance.StartCoroutine("PostScores", wynik);
    }

    // app42 END
}

/// <summary>
/// Pairs an achievement id with the games-played count that earns it. Completed checks the saved
/// PlayedGames counter against that count, and PrefsVarName builds a per-achievement PlayerPrefs
/// key.
/// </summary>
internal struct BasicAchievement {
    public string AchievementId;
    public int MinGames;

    public BasicAchievement (string achievementId, int minGames) {
        AchievementId = achievementId;
        MinGames = minGames;
    }

    public string PrefsVarName {
        get {
            return "prefs_" + AchievementId;
        }
    }

    public bool Completed {
        get {
            if (PlayerPrefs.HasKey("PlayedGames") && PlayerPrefs.GetInt("PlayedGames") >= MinGames) {
                return true;
            }
            return false;
        }
    }
}
