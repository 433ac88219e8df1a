/*
 * Sets the "lite" flag read by plane_select, 0 for a Lite product name in either capitalisation
 * and 1 otherwise, then opens Menú when a player name is saved or pc_wel otherwise.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class welcome_men : MonoBehaviour
{
    string p_name;
    int lite;
    // Start is called before the first frame update
    void Start()
    {
        if (Application.productName == "2D Flight Simulator - Lite")
        {
            lite = 0;
        }else if (Application.productName == "2D Flight Simulator - lite")
        {
            lite = 0;
        }
        else
        {
            lite = 1;
        }
        PlayerPrefs.SetInt("lite",lite);
        // "nada" is the default meaning no name is stored.
        p_name = PlayerPrefs.GetString("player_name", "nada");
        Debug.Log(p_name);
        if (p_name != "nada")
        {
            SceneManager.LoadScene("Menú");
            Debug.Log("cargado");
        }
        else
        {
            SceneManager.LoadScene("pc_wel");
        }
    }
}
