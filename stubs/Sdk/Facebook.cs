// Stand-in for the Facebook SDK (sign-in and posting): prints what it is asked to do. A post
// answers "not logged in" until Login is called, and a post id after it.
using System;
using System.Collections.Generic;
using Facebook;

public static class FB
{
    static bool loggedIn;
    static int posts;

    public static void Init(InitDelegate onInitComplete, HideUnityDelegate onHideUnity = null, string authResponse = null)
    {
        Console.WriteLine("FB.Init");
        onInitComplete();
    }

    /// <summary>
    /// Ignores scope and never calls the callback, unlike the SDK, which reports the login result
    /// through it.
    /// </summary>
    public static void Login(string scope = "", FacebookDelegate callback = null)
    {
        Console.WriteLine("FB.Login");
        loggedIn = true;
    }

    public static void Feed(string toId = "", string link = "", string linkName = "", string linkCaption = "", string linkDescription = "",
        string picture = "", string mediaSource = "", string actionName = "", string actionLink = "", string reference = "",
        Dictionary<string, string[]> properties = null, FacebookDelegate callback = null)
    {
        Console.WriteLine("FB.Feed " + link + " | " + linkName + " | " + linkCaption + " | " + linkDescription);
        FBResult result = loggedIn ? new FBResult { Text = "{\"id\":\"post_" + ++posts + "\"}", Error = string.Empty }
                                   : new FBResult { Text = "not logged in", Error = "not logged in" };
        if (callback != null)
            callback(result);
    }

    public static class AppEvents
    {
        public static void LogEvent(string logEvent, float? valueToSum = null, Dictionary<string, object> parameters = null)
        {
            Console.WriteLine("FB.AppEvents.LogEvent " + logEvent + " " + valueToSum);
        }
    }
}

namespace Facebook
{
    public delegate void InitDelegate();
    public delegate void HideUnityDelegate(bool isUnityShown);
    public delegate void FacebookDelegate(FBResult result);

    public class FBResult
    {
        public string Text { get; set; }
        public string Error { get; set; }
    }
}
