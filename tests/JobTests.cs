using System;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using com.shephertz.app42.paas.sdk.csharp.pushNotification;
using UnityEngine;
using Xunit;

/// <summary>One test a job of shared/DESIGN.md, through the example's scenes.</summary>
public class JobTests : Play
{
    [Fact]
    public void SplashInitialisesFacebookThenOpensTheMenuAfterThreeSeconds()
    {
        // Waiting 2.9 seconds keeps the splash, and 0.1 more, 3.0 in all, opens the menu, so the
        // switch is pinned between those two times.
        Start("Splash", "wait 2.9");
        Assert.Equal("Splash", Level);
        // The pattern wants the LogEvent line with any one-word value followed by "start 0",
        // ending a line of Out.
        Assert.Matches(@"FB\.AppEvents\.LogEvent \w+ start 0\n", Out);
        Do("wait 0.1");
        Assert.Equal("Start", Level);
    }

    [Fact]
    public void MusicTogglesAndStaysOffAcrossStartsWhileTheLaunchCounterCounts()
    {
        Start("Start");
        Assert.True(Get<AudioSource>("muzyka").isPlaying);
        // Tapping muzyka stores 2 and stops the music, and the second tap below stores 1 and
        // starts it again.
        Do("tap muzyka");
        Assert.Equal(2, PlayerPrefs.GetInt("muzyka"));
        Assert.False(Get<AudioSource>("muzyka").isPlaying);
        // A new Start reads the stored 2 back, so the button shows sprite1 and the music stays
        // off.
        Start("Start");
        Assert.Equal("muzyka.sprite1", Get<SpriteRenderer>("muzyka").sprite.name);
        Assert.False(Get<AudioSource>("muzyka").isPlaying);
        // tutek reads 2 after the two Starts of the menu above.
        Assert.Equal(2, PlayerPrefs.GetInt("tutek"));
        Do("tap muzyka");
        Assert.Equal(1, PlayerPrefs.GetInt("muzyka"));
        Assert.True(Get<AudioSource>("muzyka").isPlaying);
    }

    [Fact]
    public void MenuButtonsLoadTheirScenesAndLogTheirEvents()
    {
        // Each button is checked from its own Start, and because Out keeps every line, the logged
        // events are all checked once at the end.
        Start("Start", "tap graj");
        Assert.Equal("Gra", Level);
        Start("Start", "tap postacie");
        Assert.Equal("Wybor", Level);
        // The tutorial is reached by sending LoadTutek to graj, not by a tap.
        Start("Start", "send graj LoadTutek");
        Assert.Equal("tutek", Level);
        Do("tap dalej");
        Assert.Equal("Gra", Level);
        Start("koniecgry", "tap znowu");
        Assert.Equal("Gra", Level);
        Start("koniecgry", "tap dom");
        Assert.Equal("Start", Level);
        foreach (string line in new[] { "NowaGra:Start", "Tutorial:Wyświetlenie 3", "Tutorial:Przechodzę do gry", "Powrót do Menu Głównego:koniecgry" })
            Assert.Contains("GA design " + line, Out);
    }

    [Fact]
    public void CharacterSelectWrapsLocksByPointsAndUnlocksCharacterFourByALike()
    {
        // With 60 in allpunkty, the character after PingMan stays locked below, and the one after
        // that opens only by a like.
        PlayerPrefs.SetInt("allpunkty", 60);
        Start("Wybor", "tap wstecz");
        // Stepping back first gives an empty name and a hidden ramka.
        Assert.Equal("", Get<GUIText>("imie").text);
        Assert.False(Get<SpriteRenderer>("ramka").enabled);
        Do("tap dalej", "tap dalej");
        Assert.Equal("PingMan", Get<GUIText>("imie").text);
        Assert.Equal("tytul.sprite2", Get<SpriteRenderer>("tytul").sprite.name);
        // Reaching an open character stores its number in Postac at once.
        Assert.Equal(2, PlayerPrefs.GetInt("Postac"));
        Do("tap dalej", "wait 0.1");
        Assert.Equal("postac.sprite5", Get<SpriteRenderer>("postac").sprite.name);
        // On the locked character the wybierz sprite is off and dom stays on.
        Assert.False(Get<SpriteRenderer>("wybierz").enabled);
        Assert.True(Get<SpriteRenderer>("dom").enabled);
        // Tapping wybierz there neither leaves the scene nor changes Postac.
        Do("tap wybierz");
        Assert.Equal("Wybor", Level);
        Assert.Equal(2, PlayerPrefs.GetInt("Postac"));
        Do("tap dalej");
        // Find sees only active objects that are not destroyed, so wybierz is hidden or gone for
        // this character.
        Assert.Null(Player.Find("wybierz"));
        Do("tap lubie");
        Assert.Contains("FB.Login", Out);
        // The first lubie tap only logs in, as FbPost is still 0; the second tap unlocks character
        // 4 and stores it.
        Assert.Equal(0, PlayerPrefs.GetInt("FbPost"));
        Do("tap lubie", "wait 0.1");
        Assert.Equal("postac.sprite8", Get<SpriteRenderer>("postac").sprite.name);
        Assert.Equal(4, PlayerPrefs.GetInt("Postac"));
        Do("tap wybierz");
        Assert.Equal("Gra", Level);
        // The dom button returns to the menu and logs the scene it came from.
        Start("Wybor", "tap dom");
        Assert.Equal("Start", Level);
        Assert.Contains("GA design Powrót do Menu Głównego:Wybor", Out);
    }

    [Fact]
    public void ARoundScoresCatchesByTappingBucketsAndEndsOnAMiss()
    {
        // Character 3 picks the tlo3 background, and the 10 points already banked must grow by
        // exactly this round's score.
        PlayerPrefs.SetInt("Postac", 3);
        PlayerPrefs.SetInt("allpunkty", 10);
        Start("Gra");
        Gra gra = Get<Gra>("gra");
        Assert.True(Get<SpriteRenderer>("bill").enabled);
        Assert.Equal("tlo3", Get<SpriteRenderer>("tlo").sprite.name);
        // Catch: state 1 for ice (no character sprite), state 2 for the character's items.
        Until(() =>
        {
            // A paused round, as the tutorial leaves it, is resumed by a touch before any bucket
            // is tapped.
            if (Time.timeScale == 0)
                Do("touch");
            // Stopas are walked from the lowest y up, and a lane is tapped only for its lowest
            // Stopa, so a higher one never flips a bucket away from what the nearer one needs. For
            // example, a lane-2 Stopa whose AktualnySprite is -1 needs state 1: if stanWiadra2 is
            // 2 and no Stopa sits lower in lane 2, w2 is tapped. The states are read again for
            // each Stopa, so a tap's effect is seen by the next one.
            foreach (Stopa stopa in Player.Objects.Select(g => g.GetComponent<Stopa>()).Where(s => s != null && s.gra != null).OrderBy(s => s.transform.position.y))
            {
                int[] stan = { gra.stanWiadra, gra.stanWiadra2, gra.stanWiadra3 };
                int potrzebny = (int)stopa.GetComponent<Animator>().values["AktualnySprite"] < 0 ? 1 : 2;
                if (stan[stopa.nrRzedu - 1] != potrzebny && !Player.Objects.Any(g => g.GetComponent<Stopa>() is Stopa s && s.nrRzedu == stopa.nrRzedu && s.transform.position.y < stopa.transform.position.y))
                    Do("tap w" + stopa.nrRzedu);
            }
            // The loop stops once three items are caught.
            return gra.punkty >= 3;
        });
        Do("wait 0.05");
        // After a short wait the punkty label must match the score.
        Assert.Equal(gra.punkty.ToString(), Get<GUIText>("punkty").text);
        // With no more taps the next item is missed, and only pauses are cleared until koniecGry
        // is set.
        Until(() =>
        {
            if (Time.timeScale == 0)
                Do("touch");
            return gra.koniecGry;
        });
        // At least one bucket of w1 to w3 blinks when the round ends.
        Assert.Contains(new[] { "w1", "w2", "w3" }, w => Get<Blink>(w).isActive);
        // A pause, as a finger's, while the round ends: the total still takes the score once.
        Time.timeScale = 0;
        Do("wait 0.5");
        Time.timeScale = 1;
        Until(() => Level == "koniecgry");
        // Punkty and Best take this round's score, and allpunkty grows from 10 by that score once:
        // a score of 3 gives 13.
        Assert.Equal(gra.punkty, PlayerPrefs.GetInt("Punkty"));
        Assert.Equal(gra.punkty, PlayerPrefs.GetInt("Best"));
        Assert.Equal(10 + gra.punkty, PlayerPrefs.GetInt("allpunkty"));
    }

    [Fact]
    public void TutorialShowsAFingerPerLaneAndPausesTheRoundUntilATap()
    {
        // The tutorial pauses by setting timeScale to 0, and Until waits for that.
        Start("Gra");
        Until(() => Time.timeScale == 0);
        // The fingers are indexed by lane minus one, so the Stopa that shows the tutorial has its
        // own lane's finger shown.
        GameObject[] palce = { Obj("palec_lewy"), Obj("palec_srodek"), Obj("palec_prawy") };
        Stopa widoczna = Player.Objects.Select(g => g.GetComponent<Stopa>()).First(s => s != null && s.showTutorial);
        Assert.True(palce[widoczna.nrRzedu - 1].activeSelf);
        float y = widoczna.transform.position.y;
        // A second of waiting while paused leaves the Stopa's y unchanged.
        Do("wait 1");
        Assert.Equal(y, widoczna.transform.position.y);
        // A touch resumes time and hides every finger, and the Stopa falls again, its y smaller
        // after 0.2 seconds.
        Do("touch");
        Assert.Equal(1, Time.timeScale);
        Assert.DoesNotContain(palce, p => p.activeSelf);
        Do("wait 0.2");
        Assert.True(widoczna.transform.position.y < y);
    }

    [Fact]
    public void EndScreenShowsScoreBestUnlockAndReportsToTheLeaderboard()
    {
        Start("Start");
        PlayerPrefs.SetInt("Punkty", 25);
        PlayerPrefs.SetInt("Best", 30);
        PlayerPrefs.SetInt("allpunkty", 60);
        PlayerPrefs.SetInt("PlayedGames", 9);
        // The end screen reads the prefs set after the menu's Start. Punkty and Best show as set,
        // PlayedGames goes from 9 to 10 on opening, and the score and a full ACHIEVEMENT_ID_10
        // report are logged.
        Start("koniecgry");
        Assert.Equal("25", Get<UnityEngine.UI.Text>("wynik").text);
        Assert.Equal("30", Get<UnityEngine.UI.Text>("najlepszy").text);
        Assert.Equal("90", Get<UnityEngine.UI.Text>("brakuje").text);
        Assert.True(Obj("odblokowana").activeSelf);
        Assert.Equal(10, PlayerPrefs.GetInt("PlayedGames"));
        Assert.Contains("PlayGames ReportScore 25 LEADERBOARD_ID", Out);
        Assert.Contains("PlayGames ReportProgress ACHIEVEMENT_ID_10 1", Out);
        Assert.Equal(-2.5f, Obj("dom").transform.position.x);
    }

    [Fact]
    public void ATouchPoursIceByTheLastScoreThenReloadsTheEndScreen()
    {
        // muzyka 1 is the on value, as the music test shows, and Punkty 2 is the last score the
        // pour follows.
        PlayerPrefs.SetInt("muzyka", 1);
        PlayerPrefs.SetInt("Punkty", 2);
        Start("koniecgry", "touch", "wait 0.5");
        Assert.Equal(true, Get<Animator>("oblej").values["oblej"]);
        Assert.False(Get<SpriteRenderer>("napis").enabled);
        Assert.True(Get<AudioSource>("plusk").isPlaying);
        Assert.Equal(3, Player.Objects.Count(g => g.name == "lod(Clone)"));
        Assert.Contains(Player.Objects, g => g.name == "woda(Clone)");
        // Each load prints a [scene koniecgry] line, so two of them mean the screen loaded itself
        // again after the pour.
        Do("wait 1");
        Assert.Equal(2, Regex.Matches(Out, @"\[scene koniecgry\]").Count);

        // With Punkty at 0 the pusto sound plays instead, nothing is cloned and the dialog stays
        // hidden.
        PlayerPrefs.SetInt("Punkty", 0);
        Start("koniecgry", "touch", "wait 0.5");
        Assert.True(Get<AudioSource>("pusto").isPlaying);
        Assert.DoesNotContain(Player.Objects, g => g.name.EndsWith("(Clone)"));
        Assert.False(Obj("dialog").activeSelf);
    }

    [Fact]
    public void LeaderboardButtonShowsTheBoardOnceSignedIn()
    {
        Start("koniecgry");
        // The wyniki tap signs in before the board is listed, with Player at 0.
        Start("Start", "tap wyniki");
        Assert.Contains("PlayGames signed in as Player", Out);
        Assert.Contains("PlayGames leaderboard LEADERBOARD_ID\n  Player 0", Out);
    }

    [Fact]
    public void App42PostsTheScoreOnTheLeaderboard()
    {
        // The send step passes 12 as the argument, and the App42 reply names the board, this
        // device's identifier and that score.
        Start("koniecgry", "send wyniki LogowanieWynikow 12");
        Assert.Equal("LEADERBOARD_ID " + SystemInfo.deviceUniqueIdentifier + " 12", Callback.response);
    }

    [Fact]
    public void RedeemCodeOpensTheDialogThenTriesTheNextThresholdOnceUsed()
    {
        // 65 points open the dialog, and the six-character code it shows goes into the redeem URL
        // when the dialog closes.
        PlayerPrefs.SetInt("Punkty", 65);
        Start("koniecgry");
        Until(() => Obj("dialog").activeSelf);
        string kod = Get<UnityEngine.UI.Text>("kod_tekst").text;
        Assert.Equal(6, kod.Length);
        Do("send kod CloseDialog");
        Assert.Contains("OpenURL http://contest-host.example/contest/index.php/redeem/" + kod, Out);
        Assert.Null(Player.Find("kod"));
        // A second end screen with the same score opens the dialog with another code.
        Start("koniecgry");
        Until(() => Obj("dialog").activeSelf);
        Assert.NotEqual(kod, Get<UnityEngine.UI.Text>("kod_tekst").text);
    }

    [Fact]
    public void ShareButtonsCarryTheBestScore()
    {
        PlayerPrefs.SetInt("Best", 42);
        // facebook is tapped twice, yet Out must hold only one FB.Login.
        Start("Start", "tap email", "tap sms", "tap twitter", "tap facebook", "tap facebook");
        Assert.Matches(@"OpenURL mailto:\?subject=[\w%]+&body=Can%20you%20beat%20me\?%20My%20best%20score%20is%2042!\n", Out);
        Assert.Contains("OpenURL sms:?body=Can%20you%20beat%20me?%20My%20best%20score%20is%2042!", Out);
        // The game name captured from the feed line must match the one inside the tweet text.
        Match feed = Regex.Match(Out, @"FB\.Feed http://game\.example \| Can you beat me\? \| (\w+) http://game\.example/android \| I got a high score in \1! Bet you can't do better!\n");
        Assert.True(feed.Success);
        Assert.Contains("OpenURL https://twitter.com/intent/tweet?text=I%20got%20a%20high%20score%20in%20" + feed.Groups[1].Value + "%21%20Bet%20you%20can%27t%20do%20better%21%20http%3A%2F%2Fgame.example%2Fandroid%20from%20%40Tenkaipl", Out);
        Assert.Single(Regex.Matches(Out, "FB.Login"));
        Assert.Contains("GA design Udostepnienie:Facebook", Out);
    }

    [Fact]
    public void RateLogsTheSceneAndOpensTheStorePage()
    {
        // Both screens open the review page, and each logs its own Ocena label.
        Start("Start", "tap ocen");
        Start("koniecgry", "tap ocen");
        Assert.Contains("GA design Ocena:Menu Główne\nOpenURL " + RateSettings.AndroidReviewURL, Out);
        Assert.Contains("GA design Ocena:KoniecGry", Out);
    }

    [Fact]
    public void DonateOpensTheDonationPage()
    {
        Start("Start", "tap wspomoz");
        Assert.Contains("OpenURL http://www.alsmndalliance.org/directory/", Out);
    }

    [Fact]
    public void BackQuits()
    {
        Start("Gra", "back");
        Assert.True(Player.Quit);
        Assert.Contains("Quit", Out);
    }

    [Fact]
    public void RemindersAreSixOnTheFirstRunThenOneADayLater()
    {
        // The first run schedules six reminders, and a second Start on the same day adds none.
        Start("Start");
        Assert.Equal(6, Regex.Matches(Out, "Notifier.sendNotification").Count);
        Start("Start");
        Assert.Equal(6, Regex.Matches(Out, "Notifier.sendNotification").Count);
        // Moving LastPlayed back 86400 seconds, one day, makes the next Start send exactly one
        // more, 7 in all, with 86400 as its last argument.
        PlayerPrefs.SetInt("LastPlayed", PlayerPrefs.GetInt("LastPlayed") - 24 * 60 * 60);
        Start("Start");
        Assert.Matches(@"sendNotification\(Beat your last score!, (\w+), Friendly reminder: let's play \1 now!, 86400\)", Out);
        Assert.Equal(7, Regex.Matches(Out, "Notifier.sendNotification").Count);
    }

    [Fact]
    public void PartnerInterstitialShowsAboutHalfTheTimeAtMediumFrequency()
    {
        // Forty menu Starts at about a half chance give about 20 shows, and the range 5 to 35
        // leaves room for the random draw.
        for (int i = 0; i < 40; i++)
            Start("Start");
        int shown = Regex.Matches(Out, "AppInterstitial.instance.show").Count;
        Assert.InRange(shown, 5, 35);
    }

    [Fact]
    public void BannerLoadsWithTheMenuAndTheInterstitialShowsOnce()
    {
        // The menu opens after the 3-second splash, and the banner is hidden and shown by
        // messages. Tapping graj destroys the banner right before the Gra scene loads, and the
        // interstitial is shown once in all.
        Start("Splash", "wait 3", "wait 1", "send menu HideAd", "send menu ShowAd", "tap graj");
        Assert.Contains("Ads banner LoadAd", Out);
        Assert.Single(Regex.Matches(Out, "Ads interstitial Show"));
        Assert.Contains("Ads banner Hide\nAds banner Show", Out);
        Assert.Contains("Ads banner Destroy\n[scene Gra]", Out);
    }

    [Fact]
    public void ScorePageReplyIsShown()
    {
        Start("Start");
        // Until holds until the serwer label carries the reply text.
        Until(() => Get<GUIText>("serwer").text.Contains("Jan 13"));
    }

    [Fact]
    public void TotalPointsLabelShowsAllPoints()
    {
        PlayerPrefs.SetInt("allpunkty", 77);
        Start("Start");
        Assert.Equal("allpkt:77", Get<GUIText>("best").text);
    }

    [Fact]
    public void PushRegistrationCallbackLogsTheDevice()
    {
        // The App42 callbacks are called directly, with no scene, and the exception line carries
        // the exception's type and message.
        new UnityCallBack().OnSuccess(new PushNotification("Jan", "token"));
        new UnityCallBack().OnException(new Exception("offline"));
        Assert.Contains("App42 UserName is Jan", Out);
        Assert.Contains("App42 DeviceToken is token", Out);
        Assert.Contains("App42 Exception : System.Exception: offline", Out);
    }

    [Fact]
    public void ReleaseBuildLogsNoDebugAndRemindersReportTheirErrors()
    {
        // A run of the game screen logs nothing marked >>>.
        Start("Gra", "wait 1");
        Assert.DoesNotContain(">>>", Out);
        CultureInfo culture = CultureInfo.CurrentCulture;
        // With the ar-SA culture, the menu's reminders must report their error as a GA error line,
        // and finally restores the culture for the tests that follow.
        CultureInfo.CurrentCulture = new CultureInfo("ar-SA");
        try
        {
            Start("Start");
        }
        finally
        {
            CultureInfo.CurrentCulture = culture;
        }
        Assert.Contains("GA error error ", Out);
    }
}
