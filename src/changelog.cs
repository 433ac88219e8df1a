/*
 * Shows a changelog text asset under a title carrying the app version, and returns to the menu
 * scene on Close.
 */
using UnityEngine;
using UnityEngine.UI;

using UnityEngine.SceneManagement;

public class changelog : MonoBehaviour
{
	public TextAsset change;
    public Text cont;
    public Text Title;
	// Use this for initialization
	void Start ()
	{
        cont.text = change.text;

        Title.text = "Changelog for V. " + Application.version;
	}
	
    
    public void Close()
    {
        SceneManager.LoadScene("Menú");
	}
}
