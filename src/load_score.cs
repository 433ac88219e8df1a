using UnityEngine;
using UnityEngine.SceneManagement;


public class load_score : MonoBehaviour
{
	// Use this for initialization
	void Start () {
		// Adds the xp and name overlay on top of the current scene.
		SceneManager.LoadScene("money", LoadSceneMode.Additive);
    }
}
