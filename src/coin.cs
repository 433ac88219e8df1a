/*
 * Every frame shows the saved player name, defaulting to pilot, and the saved money as xp.
 */
using UnityEngine;
using UnityEngine.UI;

public class coin : MonoBehaviour {
    public Text playername_txt;
    public Text money;
	
	// Update is called once per frame
	void Update () {
        playername_txt.text = PlayerPrefs.GetString("player_name", "pilot");
        money.text = PlayerPrefs.GetInt("money", 0).ToString() + " xp";
	}
}
