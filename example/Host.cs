// The host does Unity's part: the player settings, the scenes, the player's actions and the screen.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Security;
using System.Text;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Host
{
    public const string FullProduct = "2D Flight Simulator";

    readonly string prefs;

    /// <summary>
    /// A new run of the game; the seed fixes the random picks (the emergency roll among them). The
    /// saved settings are read from the prefs file when there is one.
    /// </summary>
    public Host(string productName = FullProduct, SystemLanguage language = SystemLanguage.English, int seed = 1, string prefs = null)
    {
        Engine.Reset();
        this.prefs = prefs;
        if (File.Exists(prefs))
        {
            PlayerPrefs.Load(prefs);
        }
        Scenes.Register();
        Application.productName = productName;
        Application.version = "1.0";
        Application.systemLanguage = language;
        UnityEngine.Random.InitState(seed);
    }

    public void Start()
    {
        SceneManager.LoadScene("lang_in");
        Settle();
    }

    /// <summary>The game ends: the saved settings are written to the prefs file, if one was given.</summary>
    public void End()
    {
        if (prefs != null)
        {
            PlayerPrefs.Save(prefs);
        }
    }

    /// <summary>Runs frames until one loads no scene, so that chains of loads finish.</summary>
    void Settle()
    {
        for (int i = 0; i < 20 && Engine.Frame(); i++) { }
    }

    /// <summary>
    /// A button's click: its public method, on the topmost loaded scene that has it. A click whose
    /// buttons are all hidden can't be made.
    /// </summary>
    public void Press(string method, int? argument = null)
    {
        var buttons = SceneManager.loaded.SelectMany(s => s.objects).SelectMany(o => o.GetComponents<Click>())
            .Where(c => c.method == method && c.argument == argument).ToList();
        if (buttons.Count > 0 && !buttons.Any(c => c.gameObject.activeInHierarchy))
        {
            Console.Error.WriteLine("The button that calls " + method + (argument == null ? "" : " " + argument) + " is hidden.");
            return;
        }
        var script = Engine.Objects().Reverse().SelectMany(o => o.GetComponents<MonoBehaviour>())
            .FirstOrDefault(b => b.GetType().GetMethod(method) != null);
        if (script == null)
        {
            Console.Error.WriteLine("No button calls " + method + " here.");
            return;
        }
        Engine.Guard(() => script.GetType().GetMethod(method).Invoke(script, argument == null ? null : new object[] { argument.Value }));
        Settle();
    }

    public void Type(string field, string text)
    {
        Find<InputField>(field).text = text;
        Settle();
    }

    /// <summary>Moves the settings slider, which calls settings.Chg as its change event does.</summary>
    public void Slide(float value)
    {
        var volume = Find<settings>();
        volume.slider.value = value;
        Engine.Send(volume, "Chg");
        Settle();
    }

    public void Hold(KeyCode key, int frames)
    {
        Input.Press(key);
        Wait(frames);
        Input.Release(key);
        Settle();
    }

    public void Wait(int frames)
    {
        for (int i = 0; i < frames; i++)
        {
            Engine.Frame();
        }
    }

    /// <summary>The topmost live component of that type, on an object of that name if one is given.</summary>
    public T Find<T>(string name = null) where T : Component =>
        Engine.Objects().Where(o => name == null || o.name == name).SelectMany(o => o.GetComponents<T>()).LastOrDefault();

    /// <summary>What the screen shows: the loaded scenes, each active text, field and slider, any URL opened.</summary>
    public string Show()
    {
        var screen = new StringBuilder();
        foreach (var scene in SceneManager.loaded)
        {
            screen.AppendLine("[" + scene.name + "]");
            foreach (var o in scene.objects.Where(o => o.activeInHierarchy))
            {
                string text = o.GetComponent<Text>()?.text ?? o.GetComponent<InputField>()?.text ?? o.GetComponent<Slider>()?.value.ToString();
                if (!string.IsNullOrEmpty(text))
                {
                    screen.AppendLine("  " + o.name + ": " + text);
                }
            }
        }
        if (Application.openedURL != null)
        {
            screen.AppendLine("url: " + Application.openedURL);
            Application.openedURL = null;
        }
        return screen.ToString();
    }

    /// <summary>
    /// One action a line: press METHOD [N], type FIELD TEXT, slide VALUE, hold KEY FRAMES, wait
    /// FRAMES. False once the game has quit.
    /// </summary>
    public bool Do(string line)
    {
        var words = line.Trim().Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
        try
        {
            switch (words[0])
            {
                case "press": Press(words[1], words.Length > 2 ? int.Parse(words[2]) : null); break;
                case "type": Type(words[1], words.Length > 2 ? words[2] : ""); break;
                case "slide": Slide(float.Parse(words[1])); break;
                case "hold": Hold(Enum.Parse<KeyCode>(words[1]), int.Parse(words[2])); break;
                case "wait": Wait(int.Parse(words[1])); break;
                default: Console.Error.WriteLine("Unknown action: " + line); break;
            }
        }
        catch (Exception e) when (e is IndexOutOfRangeException || e is FormatException || e is ArgumentException || e is NullReferenceException)
        {
            Console.Error.WriteLine("Cannot do the action here: " + line);
        }
        return !Application.quitting;
    }

    /// <summary>
    /// The device trusts the stand-in mail server's certificate, which it writes at start, and no
    /// other that its own checks refuse.
    /// </summary>
    public static void TrustMailServer()
    {
        ServicePointManager.ServerCertificateValidationCallback = (sender, certificate, chain, errors) =>
            errors == SslPolicyErrors.None || File.Exists(MailServer.CertificatePath)
            && certificate.GetCertHashString() == System.Security.Cryptography.X509Certificates.X509CertificateLoader.LoadCertificateFromFile(MailServer.CertificatePath).GetCertHashString();
    }
}

/// <summary>The click that an editor's button holds: the public method it calls, with its int argument.</summary>
public class Click : Component
{
    public string method;
    public int? argument;
}
