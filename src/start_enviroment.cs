using UnityEngine;

/// <summary>
/// Sets the terminal and tower sprites for the stage stored in "stg_num", which defaults to 2.
/// </summary>
public class start_enviroment : MonoBehaviour
{
    public Sprite[] terminal = new Sprite[7];
    public Sprite[] torre = new Sprite[7];
    public SpriteRenderer t1;
    public SpriteRenderer t2;
    public SpriteRenderer t3;
    public SpriteRenderer tc;
    public int Scene_num;


    // Start is called before the first frame update
    void Start()
    {

        Scene_num = PlayerPrefs.GetInt("stg_num", 2);
    }

    // Update is called once per frame
    void Update()
    {
        // Scene_num must be a valid index into both sprite arrays.
        t1.sprite = terminal[Scene_num];
        t2.sprite = terminal[Scene_num];
        t3.sprite = terminal[Scene_num];
        tc.sprite = torre[Scene_num];
    }
}
