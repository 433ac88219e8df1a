/*
 * Picks the interface language on first launch. Start reads the saved "language" index and loads
 * Welcome when one exists; otherwise it maps the device's system language to an index from 1 to 9,
 * falling back to English (1). Each frame Update relabels the ten buttons from lan_name and writes
 * the current index and its name to PlayerPrefs, so whatever setl_lan last chose is already saved
 * when Start_Game loads Welcome. change_side flips the two side panels.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class lan_sel : MonoBehaviour
{
    public GameObject next;
    public GameObject[] botones = new GameObject[10];
    public Text strt;
    private int lan;
    private Text[] txt = new Text[10];
    public Color32 rojo;
    public Color32 black;
    private int old_id;
    public Animator right_an;
    string[] name = new string[10];
    /// <summary>
    /// Indexed by language number; Start fills only 1 to 9, so slots 0 and 10 keep their inspector
    /// values, and Update labels button 0 with slot 0.
    /// </summary>
    public string[] lan_name = new string[11];

    public left_pan_animation left_Pan_Animation;
    public right_pan_animation Right_Pan_Animation;


    bool right;
    bool ani;


    // Start is called before the first frame update
    void Start()
    {
        // -1 means no choice is stored, either on first run or after settings.Language reset it.
        lan = PlayerPrefs.GetInt("language", -1);
        if (lan != -1)
        {
            // LoadScene switches scenes only after this frame, so Start keeps running past this
            // call.
            SceneManager.LoadScene("Welcome");
        }
        lan_name[1] = "English";
        lan_name[2] = "Spanish";
        lan_name[3] = "French";
        lan_name[4] = "German";
        lan_name[5] = "Italian";
        lan_name[6] = "Russian";
        lan_name[7] = "Chinese";
        lan_name[8] = "Portuguese";
        lan_name[9] = "Catalan";


        right_an.SetBool("animation", false);


        if (lan != -1)
        {
            SceneManager.LoadScene("Welcome");
            // The saved choice stays; the device language is only detected on the first launch.
            return;
        }
        if (Application.systemLanguage == SystemLanguage.English)
        {
            lan = 1;
            name[lan] = "English";
        }

        else if (Application.systemLanguage == SystemLanguage.Spanish)
        {
            lan = 2;
            name[lan] = "Spanish";
        }
        else if (Application.systemLanguage == SystemLanguage.French)
        {
            lan = 3;
            name[lan] = "French";
        }
        else if (Application.systemLanguage == SystemLanguage.German)
        {
            lan = 4;
            name[lan] = "German";
        }
        else if (Application.systemLanguage == SystemLanguage.Italian)
        {
            lan = 5;
            name[lan] = "Italian";
        }
        else if (Application.systemLanguage == SystemLanguage.Russian)
        {
            lan = 6;
            name[lan] = "Russian";
        }
        else if (Application.systemLanguage == SystemLanguage.Chinese)
        {
            lan = 7;
            name[lan] = "Chinese";
        }
        else if (Application.systemLanguage == SystemLanguage.Portuguese)
        {
            lan = 8;
            name[lan] = "Portuguese";
        }
        else if (Application.systemLanguage == SystemLanguage.Catalan)
        {
            lan = 9;
            name[lan] = "Catalan";
        }
        else
        {
            lan = 1;
            name[lan] = "English";
        }

        // name holds only the detected entry; Update rewrites this message from lan_name every
        // frame.
        strt.text = "We've detected that your device language is " + Application.systemLanguage + " so, we've set the language to " + name[lan] + " .";
    }

    // Update is called once per frame
    void Update()
    {
        strt.text = "We've detected that your device language is " + Application.systemLanguage + " so, we've set the language to " + lan_name[lan] + " .";
        for (int i = 0; i < 10; i++)
        {
            txt[i] = botones[i].GetComponentInChildren<Text>();
            txt[i].text = lan_name[i];
        }
        // Saving every frame keeps the stored value equal to the shown one, e.g. after setl_lan(3)
        // the next frame stores 3 and "French".
        PlayerPrefs.SetInt("language", lan);
        PlayerPrefs.SetString("lan_name", lan_name[lan]);
    }

    /// <summary>
    /// Called by a language button with its index; old_id starts at 0, so the first call turns
    /// button 0 black, and txt must already be filled by Update.
    /// </summary>
    public void setl_lan(int id)
    {
        txt[old_id].color = black;
        old_id = id;
        lan = id;
        txt[id].color = rojo;
    }

    IEnumerator espera(int tiempo)
    {
        yield return new WaitForSeconds(tiempo);
    }

    public void change_side()
    {
        // right starts false, so the first call runs Left on both panels and later calls
        // alternate.
        if (right == false)
        {
            left_Pan_Animation.Left();
            Right_Pan_Animation.Left();
            Debug.Log("right");
            right = true;
        }
        else
        {
            left_Pan_Animation.Right();
            Right_Pan_Animation.Right();
            Debug.Log("left");
            right = false;
        }
    }

    public void Start_Game()
    {
        SceneManager.LoadScene("Welcome");

    }
}
