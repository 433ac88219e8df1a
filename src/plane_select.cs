/*
 * Shows plane buttons according to saved money. Each frame money, clamped at 0, is divided by 150
 * to give the highest unlocked index; buttons up to it are shown (only button 0 when lite is not
 * 1) and the rest up to max_val hidden. Unlock saves the pick as "pnum" and reveals next.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class plane_select : MonoBehaviour
{
    public int money;
    public GameObject[] but = new GameObject[7];
    public GameObject next;
    private float plane_dif=150;
    private int num;
    public int max_val = 6;
    public Color32 red;
    public Color32 white;
    private int lite;
    


    void Start()
    {
        next.SetActive(false);
        lite = PlayerPrefs.GetInt("lite",1);
    }

    // Update is called once per frame
    void Update()
    {
        money = PlayerPrefs.GetInt("money");
        if (money < 0)
        {
            money = 0;
        }

        // Integer division, e.g. money 480 gives num 3, so buttons 0 to 3 show and 4 and 5 hide
        // with max_val 6.
        num = money / (int)plane_dif;


        for (int i = 0; i <= num && i < but.Length; i++)
        {
            if (lite == 1)
            {
                but[i].SetActive(true);
            }
            else
            {
                but[0].SetActive(true);
            }
        }
        for (int i = num + 1; i < max_val; i++)
        {
            Debug.Log(i);
            but[i].SetActive(false);
        }
    }

    public void Unlock(int i)
    {
        // Indexes above num are still locked, so the click is ignored.
        if (num >= i)
        {
            PlayerPrefs.SetInt("pnum", i);
            but[i].GetComponentInChildren<Text>().color = red;
            next.SetActive(true);

            //codigo que evita que se queden los colores anteriores al ser desbloqueados

            for (int k = i-1; k >= 0; k--)
            {
                but[k].GetComponentInChildren<Text>().color = white;
            }
            for (int k = i+1; k <max_val; k++)
            {
                but[k].GetComponentInChildren<Text>().color = white;
            }
        }
        
    }

    public void next_scene()
    {
        SceneManager.LoadScene("fly");
    }

    public void previos_scene()
    {
        SceneManager.LoadScene("choose_fly");
    }


}
