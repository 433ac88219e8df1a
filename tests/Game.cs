using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// The engine stand-in is one static player loop, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Ways into the game through the host, as a player would go.</summary>
static class Game
{
    public const string Lite = "2D Flight Simulator - Lite";

    /// <summary>A new run of the game, its script log kept off the test output.</summary>
    public static Host New(string product = Host.FullProduct, SystemLanguage language = SystemLanguage.English, int seed = 1, string prefs = null)
    {
        Console.SetError(TextWriter.Null);
        return new Host(product, language, seed, prefs);
    }

    /// <summary>A registered player with this xp, from the language choice to the menu.</summary>
    public static Host Menu(int xp = 0, string product = Host.FullProduct, int seed = 1)
    {
        var host = New(product, seed: seed);
        PlayerPrefs.SetString("player_name", "Ana");
        PlayerPrefs.SetInt("money", xp);
        host.Start();
        host.Press("Start_Game");
        return host;
    }

    public static Host Fly(int xp = 0, string product = Host.FullProduct, int seed = 1) => ToFly(Menu(xp, product, seed));

    /// <summary>From the menu: departure 0, arrival 1, on to the planes.</summary>
    public static Host ToPlanes(Host host)
    {
        host.Press("Play");
        host.Press("empieza", 0);
        host.Press("acaba", 1);
        host.Press("Advance");
        return host;
    }

    /// <summary>From the menu: departure 0, arrival 1, plane 0.</summary>
    public static Host ToFly(Host host)
    {
        ToPlanes(host);
        host.Press("Unlock", 0);
        host.Press("next_scene");
        return host;
    }

    public static string[] Loaded() => SceneManager.loaded.Select(s => s.name).ToArray();

    public static Transform Plane(Host host) => host.Find<plane_control>().transform;

    /// <summary>Full thrust, a climb at 10 degrees, then level flight.</summary>
    public static void TakeOff(Host host)
    {
        for (int i = 0; i < 4; i++)
        {
            host.Hold(KeyCode.W, 1);
        }
        host.Wait(40);
        host.Hold(KeyCode.UpArrow, 10);
        host.Wait(300);
        host.Hold(KeyCode.DownArrow, 10);
    }

    /// <summary>Flies on until a 10 degree descent meets the arrival runway, then waits for the report.</summary>
    public static void Land(Host host)
    {
        var plane = Plane(host);
        var runway = host.Find<end_map>().transform;
        for (int i = 0; i < 10000 && plane.position.x < runway.position.x - 60 - 5.5f * (plane.position.y + 1.5f); i++)
        {
            host.Wait(1);
        }
        host.Hold(KeyCode.DownArrow, 10);
        WaitFor(host, "end");
    }

    /// <summary>Runs frames until the scene is loaded, then one more for its Start.</summary>
    public static void WaitFor(Host host, string scene)
    {
        for (int i = 0; i < 2000 && !Loaded().Contains(scene); i++)
        {
            host.Wait(1);
        }
        host.Wait(1);
    }
}
