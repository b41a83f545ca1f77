// Stand-in for the App42 SDK (score board, push): keeps saved scores and answers through the
// callback; printing goes to the console.
using System;
using System.Collections.Generic;
using com.shephertz.app42.paas.sdk.csharp.scoreboard;

namespace com.shephertz.app42.paas.sdk.csharp
{
    public interface App42CallBack
    {
        void OnSuccess(object response);
        void OnException(Exception e);
    }

    public static class App42Log
    {
        public static void Console(string message) { System.Console.WriteLine("App42 " + message); }
    }

    public static class App42API
    {
        internal static bool initialised;

        public static void Initialize(string apiKey, string secretKey) { initialised = true; }
        public static ScoreBoardService BuildScoreBoardService() { return new ScoreBoardService(); }
    }
}

namespace com.shephertz.app42.paas.sdk.csharp.scoreboard
{
    public class ScoreBoardService
    {
        /// <summary>
        /// Scores live only in this static list for the run and nothing is sent, unlike the SDK,
        /// which saves them on the App42 server.
        /// </summary>
        static readonly List<string> scores = new List<string>();

        public void SaveUserScore(string gameName, string userName, double gameScore, App42CallBack callBack)
        {
            if (!App42API.initialised)
            {
                callBack.OnException(new InvalidOperationException("App42API is not initialised"));
                return;
            }
            string score = gameName + " " + userName + " " + gameScore;
            scores.Add(score);
            System.Console.WriteLine("App42 SaveUserScore " + score);
            callBack.OnSuccess(score);
        }
    }
}

namespace com.shephertz.app42.paas.sdk.csharp.pushNotification
{
    public class PushNotification
    {
        readonly string userName, deviceToken;

        public PushNotification(string userName, string deviceToken)
        {
            this.userName = userName;
            this.deviceToken = deviceToken;
        }

        public string GetUserName() { return userName; }
        public string GetDeviceToken() { return deviceToken; }
    }
}
