/*
 * Builds the post-flight report from PlayerPrefs: passengers carried, departure and arrival
 * airport names, and money, with labels from translate. Start reads the values once and Update
 * rewrites the texts each frame. nextscene goes to the menu or to another scene, depending on the
 * lite flag.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using System;

public class end_game : MonoBehaviour {

    private int money;
    public Text mon;
    private int lite;
    private int p_num;
    private int pas;
    private int dep;
    private int arr;
    private int crash;
    public int[] pas_cap = new int[10];
    public string[] airport_name = new string[4];
    public Text[] rep = new Text[3];

    public translate Translate;
	// Use this for initialization
	void Start () {
        lite = PlayerPrefs.GetInt("lite", 1);
        money = PlayerPrefs.GetInt("money");

        p_num = PlayerPrefs.GetInt("pnum", 1);

        arr = PlayerPrefs.GetInt("end_num", 1);
        dep = PlayerPrefs.GetInt("stg_num", 1);

        // The int overload excludes the top, so a capacity of 200 gives 1 to 199 passengers; a
        // crash sets the count to 0.
        pas = UnityEngine.Random.Range(1, pas_cap[p_num]);
        crash = PlayerPrefs.GetInt("crash");

        if(crash == 1)
        {
            pas = 0;
        }

        Translate = gameObject.GetComponent<translate>();

    }
	
	// Update is called once per frame
	void Update () {
        mon.text = money.ToString() + " xp";
        rep[0].text = Translate.tran(44) + ": " + pas.ToString()+"/"+pas_cap[p_num].ToString();
        rep[1].text = Translate.tran(46) + ": " + airport_name[dep];
        rep[2].text = Translate.tran(45) + ": " + airport_name[arr];
	}

    public void nextscene()
    {
        if(lite == 1)
            SceneManager.LoadScene("Menú");
        else
            SceneManager.LoadScene("publi");
    }

}
