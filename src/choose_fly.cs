/*
 * Lets the player pick a departure and an arrival airport from two rows of buttons and saves them
 * in PlayerPrefs as stg_num and end_num for later scenes. empieza handles departure taps and acaba
 * handles arrival taps. The chosen button turns red and the previous one turns black. Choosing a
 * departure hides that same airport among the arrivals, and the continue object appears only once
 * an arrival is set.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class choose_fly : MonoBehaviour {

    public GameObject[] starting = new GameObject[4];
    public GameObject[] ending = new GameObject[4];
    /// <summary>
    /// -1 means nothing is chosen yet; otherwise this is the index of the highlighted button.
    /// </summary>
    private int old_stg = -1;
    private int old_end = -1;
    public int max_num;
    public GameObject cont;
    public Color32 red;
    public Color32 black;
    private int lite;
	// Use this for initialization
	void Start () {
        cont.SetActive(false);
        lite = PlayerPrefs.GetInt("lite", 1);
	}
	
	// Update is called once per frame
	void Update () {
        // With lite at 0, every frame limits the choices to departure 0 and arrival 1 and hides
        // the rest; max_num is the highest index, so each array needs max_num+1 entries.
        if(lite == 0)
        {
            starting[0].SetActive(true);
            ending[0].SetActive(false);
            ending[1].SetActive(true);
            for (int i = 1; i < max_num+1; i++)
            {

                starting[i].SetActive(false);
              
            }
            for (int i = 2; i < max_num + 1; i++)
            {

                ending[i].SetActive(false);

            }
        }
	}

    public void empieza(int num)
    {
        // An arrival already chosen at this airport is dropped, so continue waits for another.
        if (num == old_end)
        {
            ending[num].GetComponentInChildren<Text>().color = black;
            cont.SetActive(false);
            old_end = -1;
        }
        if(old_stg == -1 )
        {
            PlayerPrefs.SetInt("stg_num", num);
            ending[num].SetActive(false);
            starting[num].GetComponentInChildren<Text>().color = red;
            old_stg = num;
        }
        else
        {
            PlayerPrefs.SetInt("stg_num", num);
            // The previously chosen departure comes back as an arrival option before the new one
            // is hidden.
            ending[old_stg].SetActive(true);
            ending[num].SetActive(false);
            starting[old_stg].GetComponentInChildren<Text>().color = black;
            starting[num].GetComponentInChildren<Text>().color = red;
            old_stg = num;
        }

        Debug.Log(old_stg);

    }

    public void acaba(int num)
    {
        // Continue is switched on only here, so it stays hidden until an arrival is picked.
        if (old_end == -1 )
        {
            PlayerPrefs.SetInt("end_num", num);
            ending[num].GetComponentInChildren<Text>().color = red;
            cont.SetActive(true);
            old_end = num;
        }
        else
        {
            PlayerPrefs.SetInt("end_num", num);
            ending[old_end].GetComponentInChildren<Text>().color = black;
            ending[num].GetComponentInChildren<Text>().color = red;
            old_end = num;
        }

        Debug.Log(old_end);
    }

    public void Question()
    {
        SceneManager.LoadScene("question", LoadSceneMode.Additive);
    }

    public void Advance()
    {
        SceneManager.LoadScene("Choose Plane");
    }

    public void Joel()
    {
        SceneManager.LoadScene("Menú");
    }
}
