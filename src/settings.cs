/*
 * The volume slider's 0 to 1 value is stored as an integer percent under "volume", e.g. 0.37 saves
 * 37; Start maps it back, with the default 100 giving 1.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class settings : MonoBehaviour
{
    public Slider slider;
    private float num;

    // Start is called before the first frame update
    void Start()
    {
        num = PlayerPrefs.GetInt("volume", 100);
        slider.value = num / 100;
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void Chg()
    {
        Debug.Log(slider.value);
        num = slider.value * 100;
        PlayerPrefs.SetInt("volume", (int)num);

    }

    public void Sup()
    {
        Application.OpenURL("https://forms.example/support");
    }

    public void Menú()
    {
        SceneManager.LoadScene("Menú");
    }

    public void Language()
    {
        SceneManager.LoadScene("lang_in");
        // The scene switch takes effect after this frame, so lan_sel's Start reads -1 and asks for
        // a language again.
        PlayerPrefs.SetInt("language", -1);
    }
}
