using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Shows the text asset in a scene loaded on top of another and removes it on close.
/// </summary>
public class question : MonoBehaviour
{
    public TextAsset airports;
    public Text component;


    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        component.text = airports.text;
    }

    public void Close()
    {
        SceneManager.UnloadSceneAsync("question");
    }




}
