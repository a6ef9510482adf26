using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Scenes
{
    public static readonly string Scoreboard = StartScoreboard();

    private static string StartScoreboard()
    {
        var probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        var url = $"http://127.0.0.1:{((IPEndPoint)probe.LocalEndpoint).Port}/";
        probe.Stop();
        var server = Assembly.Load("Scoreboard").EntryPoint;
        new Thread(() => server.Invoke(null, new object[] { new[] { url } })) { IsBackground = true }.Start();
        Thread.Sleep(500);
        return url + "40/scoreboard.php";
    }

    public static void Open(string scene)
    {
        Engine.Objects.Clear();
        Engine.Coroutines.Clear();
        Engine.Quit = false;
        Input.Axes.Clear();
        Input.Keys.Clear();
        Host.Start(Scoreboard);
        if (scene != "Menu")
        {
            Engine.Load(scene);
        }
    }

    public static void Do(params string[] lines)
    {
        foreach (var line in lines)
        {
            Host.Command(line);
        }
    }

    public static GameObject One(string name) => Host.Find(name).Single();

    public static string Text(string name) => One(name).GetComponent<Text>().text;

    public static StringWriter Capture()
    {
        var output = new StringWriter();
        Console.SetOut(output);
        return output;
    }

    public static List<GameObject> FriesOnPlate()
    {
        Do("enter Activator Player", "run 1.5", "exit Activator Player", "enter PlateTrigger Fries");
        return Host.Find("Fries");
    }
}
