// Stand-in for the GameAnalytics SDK: prints each key setting and event it is given.
using System;

public static class GA
{
    public static readonly GA_Settings SettingsGA = new GA_Settings();
    public static readonly GA_API API = new GA_API();
}

public class GA_Settings
{
    public void SetKeys(string gameKey, string secretKey) { Console.WriteLine("GA keys " + gameKey); }
}

public class GA_API
{
    public readonly GA_Design Design = new GA_Design();
    public readonly GA_Error Error = new GA_Error();
}

public class GA_Design
{
    /// <summary>
    /// Only printed; the SDK queues events to send to GameAnalytics.
    /// </summary>
    public void NewEvent(string eventName) { Console.WriteLine("GA design " + eventName); }
    public void NewEvent(string eventName, float eventValue) { Console.WriteLine("GA design " + eventName + " " + eventValue); }
}

public class GA_Error
{
    public enum SeverityType { critical, error, warning, info, debug }
    public void NewEvent(SeverityType severity, string message) { Console.WriteLine("GA error " + severity + " " + message); }
}
