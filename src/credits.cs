using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// Credits overlay that is loaded additively and unloads only itself on close.
/// </summary>
public class credits : MonoBehaviour {
    public TextAsset cred;
    public Text text;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
        // Copies the same text every frame; assigning it once would produce the same result.
        text.text = cred.text;
	}

    public void Close()
    {
        SceneManager.UnloadSceneAsync("credits");
    }
}
