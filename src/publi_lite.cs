using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Lite build screen that links to the store page or goes back to the menu.
/// </summary>
public class publi_lite : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    public void Paid()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.CydaRix.FlightSimulator2D");
    }
    public void Men()
    {
        SceneManager.LoadScene("Menú");
    }
}
