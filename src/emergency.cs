using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Picks a random emergency at start and announces it.
/// </summary>
public class emergency : MonoBehaviour
{
    public int max_emergency;
    public string[] emergency_time = new string[4];
    public Text em_txt;
    private int em;


    // Start is called before the first frame update
    void Start()
    {
        // The upper bound is exclusive, so max_emergency must not exceed the length of
        // emergency_time.
        em = Random.Range(0, max_emergency);
        em_txt.text = emergency_time[em]+" has happened, please land as soon as posible.";
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
