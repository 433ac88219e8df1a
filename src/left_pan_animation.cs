using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Shows or hides the left panel; Left hides it and Right shows it. The panel shows at start.
/// </summary>
public class left_pan_animation : MonoBehaviour
{
    public void Left()
    {
        gameObject.SetActive(false);
    }
    public void Right()
    {
        gameObject.SetActive(true);
    }
}
