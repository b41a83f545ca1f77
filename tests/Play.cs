extern alias server;
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Plays the example's scenes with its commands, as a player would, and keeps what was printed.
/// Each test starts with empty PlayerPrefs and signed out of Facebook; the servers' stand-in runs
/// in this process, reached through http_proxy.
/// </summary>
public abstract class Play
{
    readonly StringWriter printed = new StringWriter();

    static Play()
    {
        Environment.SetEnvironmentVariable("PLAYERPREFS", Path.GetTempFileName());
        var server = server::ServerStandIn.Build(new[] { "--urls", "http://127.0.0.1:0" });
        server.StartAsync().Wait();
        Environment.SetEnvironmentVariable("http_proxy", server.Urls.First());
        Scenes.Register();
    }

    protected Play()
    {
        Console.SetOut(printed);
        PlayerPrefs.DeleteAll();
        typeof(FB).GetField("loggedIn", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, false);
    }

    protected string Out { get { return printed.ToString(); } }

    protected void Start(string scene, params string[] commands)
    {
        Player.Start(scene);
        Do(commands);
    }

    protected void Do(params string[] commands)
    {
        foreach (string command in commands)
            Program.Do(command);
    }

    /// <summary>Runs frames until the condition holds, at most ten seconds of them.</summary>
    protected void Until(Func<bool> condition)
    {
        for (int frame = 0; frame < 600 && !condition(); frame++)
            Player.Frame();
        Assert.True(condition());
    }

    protected static GameObject Obj(string name) { return Player.Objects.First(g => g.name == name); }
    protected static T Get<T>(string name) { return Obj(name).GetComponent<T>(); }
    protected static string Level { get { return Application.loadedLevelName; } }
}
