/*
 * Flies the plane through the host with held keys and frame waits, covering takeoff, a landing, a
 * gear-up crash, an overshoot respawn, an emergency, banking, and the report and ad scenes. Each
 * check reads the HUD and report text from Show, the saved "money" (which holds the xp), the crash
 * flag, or the loaded scene names. Game.TakeOff and Game.Land do the flying.
 */
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class FlightTests
{
    [Fact]
    public void TakeoffAndClimbShowOnTheHud()
    {
        var host = Game.Fly();
        // Before the plane moves, the altitude reads as dashes.
        Assert.Contains("alt_txt: --- ft", host.Show());
        // The first G press brings up the gear alert, and the second undoes it before takeoff.
        host.Hold(KeyCode.G, 1);
        Assert.Contains("alert: Landing gear", host.Show());
        host.Hold(KeyCode.G, 1);
        Game.TakeOff(host);
        string hud = host.Show();
        // Altitude is shown in whole hundreds of feet and speed in whole tens of knots, both
        // nonzero after the climb.
        Assert.Matches(@"alt_txt: [1-9]\d*00ft", hud);
        Assert.Matches(@"spd_txt: [1-9]\d*0kn", hud);
        // TakeOff presses W four times, so the thrust label reads 4.
        Assert.Contains("speedtxt label: 4", hud);
        Assert.Contains("end_dist: dest.: ", hud);
    }

    [Fact]
    public void LandingPays70ThenShowsTheReport()
    {
        var host = Game.Fly(xp: 100);
        Game.TakeOff(host);
        Game.Land(host);
        // The landing adds 70 to the starting 100, giving 170.
        Assert.Equal(170, PlayerPrefs.GetInt("money"));
        Assert.Equal(new[] { "fly", "end" }, Game.Loaded());
        Assert.Contains("mon: 170 xp", host.Show());
    }

    [Fact]
    public void RunwayTouchWithGearUpCrashes()
    {
        var host = Game.Fly(xp: 100);
        // A runway trigger beside its collider pays nothing with the gear up.
        var trigger = host.Find<end_map>().gameObject.AddComponent<Collider2D>();
        trigger.size = new Vector2(200, 1.2f);
        trigger.offset = new Vector2(0, -2.5f);
        trigger.isTrigger = true;
        Game.TakeOff(host);
        host.Hold(KeyCode.G, 1);
        Game.Land(host);
        // The extra frames give the crash time to save its result and load the end scene.
        host.Wait(60);
        // The crash leaves money at 0 from the starting 100 and sets crash to 1.
        Assert.Equal(0, PlayerPrefs.GetInt("money"));
        Assert.Equal(1, PlayerPrefs.GetInt("crash"));
        Assert.Contains("end", Game.Loaded());
    }

    [Fact]
    public void OvershootRespawnsAt987AndCosts20()
    {
        var host = Game.Fly(xp: 100);
        Game.TakeOff(host);
        var plane = Game.Plane(host);
        float before;
        // Waits one frame at a time until x stops growing, which marks the respawn.
        do
        {
            before = plane.position.x;
            host.Wait(1);
        } while (plane.position.x > before);
        Assert.Equal(987, plane.position.x);
        Game.Land(host);
        // 100 - 20 for the overshoot + 70 for the landing = 150.
        Assert.Equal(150, PlayerPrefs.GetInt("money"));
    }

    [Fact]
    public void EmergencyMakesTheDepartureTheDestination()
    {
        // With seed 15, an emergency comes within 400 frames.
        var host = Game.Fly(seed: 15);
        var runway = host.Find<end_map>().transform;
        float far = runway.position.x;
        host.Wait(400);
        Assert.Contains(" has happened, please land as soon as posible.", host.Show());
        // The departure, airport 0, becomes the saved destination, and the runway moves to half
        // its first distance.
        Assert.Equal(0, PlayerPrefs.GetInt("end_num"));
        Assert.Equal(far / 2, runway.position.x);
        Assert.Equal(new[] { "fly", "emergency" }, Game.Loaded());
    }

    [Fact]
    public void BankingPast60CostsXp()
    {
        var host = Game.Fly(xp: 100);
        // 62 frames of up and then 62 of down bank past 60 degrees.
        host.Hold(KeyCode.UpArrow, 62);
        host.Hold(KeyCode.DownArrow, 62);
        Game.TakeOff(host);
        Game.Land(host);
        // 100 + 70 - 4 × 50 = -30, so the penalties can take money below zero.
        Assert.Equal(100 + 70 - 4 * 50, PlayerPrefs.GetInt("money"));
    }

    [Fact]
    public void ReportCountsPassengersThenLeadsOn()
    {
        var host = Game.Fly();
        Game.TakeOff(host);
        Game.Land(host);
        var carried = Regex.Match(host.Show(), @"rep 0: Transported Passangers: (\d+)/50");
        // After a normal flight, some but not all of the 50 seats are reported as carried.
        Assert.InRange(int.Parse(carried.Groups[1].Value), 1, 49);
        Assert.Contains("rep 1: Departure Airport: Airport A", host.Show());
        Assert.Contains("rep 2: Arrival Airport: Airport B", host.Show());
        host.Press("nextscene");
        // In the full product, the report leads back to the menu and its money overlay.
        Assert.Equal(new[] { "Menú", "money" }, Game.Loaded());

        var lite = Game.Fly(product: Game.Lite);
        // In Lite, one thrust press and no climb still reach the end scene, with 0 passengers
        // carried.
        lite.Hold(KeyCode.W, 1);
        Game.WaitFor(lite, "end");
        Assert.Contains("rep 0: Transported Passangers: 0/50", lite.Show());
        lite.Press("nextscene");
        // In Lite, the report leads to the publi ad scene.
        Assert.Equal(new[] { "publi" }, Game.Loaded());
    }

    [Fact]
    public void PubliLinksToTheFullGameOrGoesBack()
    {
        var host = Game.Menu(product: Game.Lite);
        SceneManager.LoadScene("publi");
        // Two frames let the load take effect and the scene's Start run.
        host.Wait(2);
        host.Press("Paid");
        Assert.Contains("url: https://play.google.com/store/apps/details?id=com.CydaRix.FlightSimulator2D", host.Show());
        host.Press("Men");
        Assert.Equal(new[] { "Menú", "money" }, Game.Loaded());
    }
}
