/*
 * Drives the flight and plane choice scenes through the host as a player would, then reads the
 * results from saved settings and from which objects are active. The first test works the
 * departure ("empieza") and arrival ("acaba") buttons, opens and closes the question overlay, and
 * moves on to plane choice. It then repeats this in the Lite product, where presses on hidden
 * airports save nothing. The second test checks which plane buttons show at 320 xp, and that a
 * hidden plane can't be picked in either product.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ChoiceTests
{
    [Fact]
    public void FlightChoiceKeepsDepartureAndArrivalApart()
    {
        var host = Game.Menu();
        host.Press("Play");
        var choice = host.Find<choose_fly>();
        // Continue stays hidden until a departure and an arrival are both set, so the Advance
        // press below leaves choose_fly loaded.
        Assert.False(choice.cont.activeSelf);
        host.Press("Advance");
        Assert.Equal(new[] { "choose_fly" }, Game.Loaded());
        // Departure 1 and arrival 1 are the same airport, so the arrival isn't saved; the -1
        // default tells "unset" apart from airport 0.
        host.Press("empieza", 1);
        host.Press("acaba", 1);
        Assert.Equal(-1, PlayerPrefs.GetInt("end_num", -1));
        // Picking departure 2 hides arrival 2 and shows arrival 1 again; the second press checks
        // that repeating a pick changes nothing.
        host.Press("empieza", 2);
        host.Press("empieza", 2);
        Assert.True(choice.ending[1].activeSelf);
        Assert.False(choice.ending[2].activeSelf);
        Assert.Equal(2, PlayerPrefs.GetInt("stg_num"));
        Assert.False(choice.cont.activeSelf);
        // Arrival 3 with departure 2 completes the pair, so continue appears.
        host.Press("acaba", 3);
        Assert.True(choice.cont.activeSelf);
        Assert.Equal(3, PlayerPrefs.GetInt("end_num"));
        // Departure 3 now equals the arrival, so continue hides again until arrival 2 makes the
        // pair valid for the final Advance.
        host.Press("empieza", 3);
        Assert.False(choice.cont.activeSelf);
        host.Press("acaba", 2);
        host.Press("Question");
        Assert.Equal(new[] { "choose_fly", "question" }, Game.Loaded());
        // The question overlay shows the whole text of airports.txt in its "component" text.
        Assert.Contains("component: " + File.ReadAllText("airports.txt"), host.Show());
        host.Press("Close");
        Assert.Equal(new[] { "choose_fly" }, Game.Loaded());
        host.Press("Advance");
        Assert.Equal(new[] { "Choose Plane" }, Game.Loaded());

        var lite = Game.Menu(product: Game.Lite);
        lite.Press("Play");
        choice = lite.Find<choose_fly>();
        // In Lite only departure 0 and arrival 1 are offered.
        Assert.Equal(new[] { true, false, false, false }, choice.starting.Select(o => o.activeSelf));
        Assert.Equal(new[] { false, true, false, false }, choice.ending.Select(o => o.activeSelf));
        lite.Press("empieza", 2);
        lite.Press("acaba", 3);
        Assert.Equal(-1, PlayerPrefs.GetInt("stg_num", -1));
        Assert.Equal(-1, PlayerPrefs.GetInt("end_num", -1));
    }

    [Fact]
    public void PlanesUnlockWithXp()
    {
        var host = Game.ToPlanes(Game.Menu(xp: 320));
        var planes = host.Find<plane_select>();
        // At 320 xp the first three plane buttons show and the next three are hidden.
        Assert.Equal(new[] { true, true, true, false, false, false }, planes.but.Take(6).Select(o => o.activeSelf));
        host.Press("Unlock", 3);
        Assert.Equal(-1, PlayerPrefs.GetInt("pnum", -1));
        Assert.False(planes.next.activeSelf);
        host.Press("Unlock", 2);
        Assert.Equal(2, PlayerPrefs.GetInt("pnum"));
        Assert.True(planes.next.activeSelf);
        // The picked plane's label turns red: r 255, g 0.
        Assert.Equal(255, planes.but[2].GetComponentInChildren<Text>().color.r);
        Assert.Equal(0, planes.but[2].GetComponentInChildren<Text>().color.g);

        var lite = Game.ToPlanes(Game.Menu(xp: 320, product: Game.Lite));
        // At the same 320 xp, Lite shows only the first plane.
        Assert.Equal(new[] { true, false, false }, lite.Find<plane_select>().but.Take(3).Select(o => o.activeSelf));
        lite.Press("Unlock", 1);
        Assert.Equal(-1, PlayerPrefs.GetInt("pnum", -1));
    }
}
