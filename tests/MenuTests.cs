/*
 * Checks the first scenes through the host. It covers the language picker, with device-language
 * detection and a saved language, and the welcome routing by saved name and product. It also
 * covers the menu buttons with their overlays, and the settings for volume, support link and
 * language. Each run starts from Game.New or Game.Menu and reads its results from Show text,
 * PlayerPrefs, loaded scene names and found objects. The last test tries every language index from
 * 1 to 9.
 */
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests
{
    [Fact]
    public void LanguageChoice()
    {
        var host = Game.New(language: SystemLanguage.Spanish);
        host.Start();
        // A supported device language is detected and used.
        Assert.Contains("strt: We've detected that your device language is Spanish so, we've set the language to Spanish .", host.Show());
        // Index 3 saves French as lan_name; index 2 is Spanish, as the saved-language case below
        // shows.
        host.Press("setl_lan", 3);
        Assert.Equal(3, PlayerPrefs.GetInt("language"));
        Assert.Equal("French", PlayerPrefs.GetString("lan_name"));
        var left = host.Find<lan_sel>().left_Pan_Animation.gameObject;
        var right = host.Find<lan_sel>().Right_Pan_Animation.gameObject;
        Assert.True(left.activeSelf && !right.activeSelf);
        // change_side switches which panel animation is active, and a second press switches it
        // back.
        host.Press("change_side");
        Assert.True(!left.activeSelf && right.activeSelf);
        host.Press("change_side");
        Assert.True(left.activeSelf && !right.activeSelf);
        host.Press("Start_Game");
        // With no player name saved, Start_Game leads to pc_wel.
        Assert.Equal(new[] { "pc_wel" }, Game.Loaded());

        var other = Game.New(language: SystemLanguage.Japanese);
        other.Start();
        // Japanese is detected but not offered, so the language falls back to English.
        Assert.Contains("your device language is Japanese so, we've set the language to English .", other.Show());

        var saved = Game.New();
        PlayerPrefs.SetInt("language", 2);
        // A saved language skips the picker: Start goes straight to pc_wel and keeps index 2 and
        // "Spanish".
        saved.Start();
        Assert.Equal(new[] { "pc_wel" }, Game.Loaded());
        Assert.Equal(2, PlayerPrefs.GetInt("language"));
        Assert.Equal("Spanish", PlayerPrefs.GetString("lan_name"));
    }

    [Fact]
    public void WelcomeRoutesByNameAndProduct()
    {
        var host = Game.New();
        host.Start();
        host.Press("Start_Game");
        Assert.Equal(new[] { "pc_wel" }, Game.Loaded());
        // The full product stores lite as 1, and the Lite product stores it as 0.
        Assert.Equal(1, PlayerPrefs.GetInt("lite"));

        Game.Menu(product: Game.Lite);
        // With a name saved, the menu opens together with its money scene.
        Assert.Equal(new[] { "Menú", "money" }, Game.Loaded());
        Assert.Equal(0, PlayerPrefs.GetInt("lite"));
    }

    [Fact]
    public void MenuButtonsAndOverlay()
    {
        var host = Game.Menu(xp: 320);
        string menu = host.Show();
        Assert.Contains("playername_txt: Ana", menu);
        Assert.Contains("money: 320 xp", menu);
        Assert.Contains("version: 1.0", menu);
        // In English, label 8 reads Play.
        Assert.Contains("label 8: Play", menu);
        host.Press("Play");
        Assert.Equal(new[] { "choose_fly" }, Game.Loaded());
        host.Press("Joel");
        host.Press("Settings");
        Assert.Equal(new[] { "settings" }, Game.Loaded());
        host.Press("Menú");
        host.Press("Changelog");
        Assert.Equal(new[] { "changelog" }, Game.Loaded());
        host.Press("Close");
        Assert.False(Application.quitting);
        Assert.False(host.Do("press Quit"));
    }

    [Fact]
    public void CreditsCloseLeavesTheMenu()
    {
        var host = Game.Menu();
        host.Press("Credits");
        // Credits load on top of the menu and money scenes, and Close unloads only the credits.
        Assert.Equal(new[] { "Menú", "money", "credits" }, Game.Loaded());
        Assert.Contains("text: " + File.ReadAllText("credits.txt"), host.Show());
        host.Press("Close");
        Assert.Equal(new[] { "Menú", "money" }, Game.Loaded());
    }

    [Fact]
    public void ChangelogShowsVersionAndText()
    {
        var host = Game.Menu();
        host.Press("Changelog");
        // The title carries Application.version.
        Assert.Contains("Title: Changelog for V. 1.0", host.Show());
        Assert.Contains("cont: " + File.ReadAllText("changelog.txt"), host.Show());
        host.Press("Close");
        Assert.Equal(new[] { "Menú", "money" }, Game.Loaded());
    }

    [Fact]
    public void SettingsVolumeSupportAndLanguage()
    {
        var host = Game.New();
        PlayerPrefs.SetInt("volume", 40);
        PlayerPrefs.SetString("player_name", "Ana");
        host.Start();
        host.Press("Start_Game");
        host.Press("Settings");
        // The saved volume 40 shows on the slider as 0.4.
        Assert.Contains("slider: 0.4\n", host.Show());
        host.Slide(0.756f);
        // 0.756 is saved as 75, not 76, so the stored value is cut down rather than rounded.
        Assert.Equal(75, PlayerPrefs.GetInt("volume"));
        host.Slide(0.5f);
        host.Press("Sup");
        Assert.Contains("url: https://forms.example/support", host.Show());
        // Language reopens the picker; Start_Game from there returns to the menu, because the name
        // is saved, so ToFly can go on from it.
        host.Press("Language");
        Assert.Equal(new[] { "lang_in" }, Game.Loaded());
        host.Press("Start_Game");
        Game.ToFly(host);
        // The 0.5 slider value reaches the flight's AudioSource.
        Assert.Equal(0.5f, host.Find<AudioSource>().volume);
    }

    [Fact]
    public void LabelsAndTextsFollowTheSavedLanguage()
    {
        // Both tables are in index order from 1 to 9, with index 1 English, 2 Spanish and 3
        // French, as the other tests show.
        string[] play = { "Play", "Jugar", "Jouer", "Spielen", "Gioca", "Играть", "玩", "Toque", "Jugar" };
        string[] gear = { "Landing gear", "Tren de aterrizaje", "Train d'atterrissage", "Fahrwerk", "Carrello di atterraggio", "Шасси", "起落架", "Trem de pouso", "Tren d'aterratge" };
        for (int lan = 1; lan <= 9; lan++)
        {
            var host = Game.New();
            PlayerPrefs.SetString("player_name", "Ana");
            host.Start();
            host.Press("setl_lan", lan);
            host.Press("Start_Game");
            Assert.Contains("label 8: " + play[lan - 1] + "\n", host.Show());
            // Translation 23 is the landing gear text.
            Assert.Equal(gear[lan - 1], host.Find<translate>().tran(23));
        }
    }
}
