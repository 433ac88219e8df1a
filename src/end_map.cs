/*
 * Places the destination airport at a random whole x from 1500 to 1744, saves that x as end_pos,
 * and dresses its three terminals and tower with the sprites for the chosen arrival airport.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System;

public class end_map : MonoBehaviour {

	public plane_control Plane_Control;
	private float t;
    public SpriteRenderer t1;
    public SpriteRenderer t2;
    public SpriteRenderer t3;

    public SpriteRenderer tc;

    public int Scene_num;

    public Sprite[] terminal = new Sprite[7];
    public Sprite[] torre = new Sprite[7];
    void Start () {
		
		
		t = UnityEngine.Random.Range(1500, 1745);
		this.transform.position = new Vector2(t, 0);
        PlayerPrefs.SetFloat("end_pos", t);

        Scene_num = PlayerPrefs.GetInt("end_num", 1);
		
	}
	
	// Update is called once per frame
	void Update () {

        // The position is reread from PlayerPrefs every frame, so a later change to end_pos, such
        // as the emergency halving it, moves the airport.
        t = PlayerPrefs.GetFloat("end_pos");
        this.transform.position = new Vector2(t, 0);

        t1.sprite = terminal[Scene_num];
        t2.sprite = terminal[Scene_num];
        t3.sprite = terminal[Scene_num];

        tc.sprite = torre[Scene_num];
    }
}
