using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Menu buttons; credits load on top of the menu, other scenes replace it.
/// </summary>
public class scene : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void Play()
    {
        SceneManager.LoadScene("choose_fly");
    }

    public void Quit()
    {
        Application.Quit();
    }

    public void Credits()
    {
        SceneManager.LoadScene("credits",LoadSceneMode.Additive);
    }

    public void Changelog()
    {
        SceneManager.LoadScene("changelog");
    }

    public void Settings()
    {
        SceneManager.LoadScene("settings");
    }

}
