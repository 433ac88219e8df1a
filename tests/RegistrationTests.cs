/*
 * Walks registration twice. First, SMTP_HOST points at localhost before the test's mail server is
 * started, and sending leads to the loading scene and an error-report link. Then, with an
 * in-process MailServer running, the test checks that malformed addresses are refused and that two
 * mails go out. It also checks that the name is saved, and that a second launch reading the saved
 * settings file opens on the menu.
 */
using System;
using System.IO;
using System.Threading;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class RegistrationTests
{
    [Fact]
    public void RegistrationMailsTheOwnerAndThePlayer()
    {
        Environment.SetEnvironmentVariable("SMTP_HOST", "localhost");
        Host.TrustMailServer();
        var down = Game.New();
        down.Start();
        down.Press("Start_Game");
        down.Type("input_mail", "ana@example.org");
        down.Press("SendEmails");
        // With no mail server running, sending moves on to the loading scene on top of pc_wel.
        Assert.Equal(new[] { "pc_wel", "loading" }, Game.Loaded());
        down.Press("Er");
        Assert.Contains("url: https://forms.example/error-report", down.Show());

        var server = new MailServer();
        using var stop = new CancellationTokenSource();
        server.Start(stop.Token);
        string prefs = Path.GetTempFileName();
        // The device is German, and index 3 then picks French, so both languages show in the
        // owner's mail.
        var host = Game.New(language: SystemLanguage.German, prefs: prefs);
        host.Start();
        host.Press("setl_lan", 3);
        host.Press("Start_Game");
        host.Press("Privacy");
        Assert.Contains("url: http://studio.example/cond.html", host.Show());

        host.Type("input_name", "Ana");
        // One address lacks an @ and the other has two dots in a row. Each replaces the field text
        // with the warning, sends no mail and stays on pc_wel.
        foreach (string wrong in new[] { "ana.example.org", "ana@example..org" })
        {
            host.Type("input_mail", wrong);
            host.Press("SendEmails");
            Assert.Equal("Please Provide a valid Mail Adress", host.Find<InputField>("input_mail").text);
            Assert.Empty(server.mails);
            Assert.Equal(new[] { "pc_wel" }, Game.Loaded());
        }

        host.Type("input_mail", "ana@example.org");
        host.Press("SendEmails");
        Assert.Equal("Ana", PlayerPrefs.GetString("player_name"));
        Assert.Equal(2, server.mails.Count);
        Assert.Equal("owner@studio.example", server.mails[0].To.ToString());
        // The owner's mail lists the address, the name, the device language and the chosen
        // language.
        Assert.Equal("ana@example.org Ana  German  French", server.mails[0].TextBody.Trim());
        Assert.Equal("ana@example.org", server.mails[1].To.ToString());
        Assert.StartsWith("Dear Ana,", server.mails[1].TextBody);
        Assert.Equal(new[] { "Menú", "money" }, Game.Loaded());
        stop.Cancel();

        // The next launch reads the saved settings and opens on the menu.
        host.End();
        Game.New(prefs: prefs).Start();
        // The file can be deleted once Start has read it; the later checks use the settings
        // already in memory.
        File.Delete(prefs);
        Assert.Equal(new[] { "Menú", "money" }, Game.Loaded());
        Assert.Equal("Ana", PlayerPrefs.GetString("player_name"));
    }
}
