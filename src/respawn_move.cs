using UnityEngine;

/// <summary>
/// Keeps this object at a fixed x of 987 while it follows the player's height.
/// </summary>
public class respawn_move : MonoBehaviour
{
    public Transform Player;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    void FixedUpdate()
    {
        transform.position = new Vector2(987, Player.transform.position.y);
    }
}
