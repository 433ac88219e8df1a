/*
 * Side panel toggled by lan_sel.change_side: Left shows the object and Right hides it. Awake
 * caches the Animator and clears its "animation" bool, then Start hides the panel so it begins
 * hidden.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class right_pan_animation : MonoBehaviour
{
    Animator animator;

  public void Left()
    {
        gameObject.SetActive(true);
       
    }
    public void Right()
    {
        gameObject.SetActive(false);
    }
    IEnumerator espera(int tiempo)
    {
        yield return new WaitForSeconds(tiempo);

    }

    void Awake()
    {
        animator = gameObject.GetComponent<Animator>();
        animator.SetBool("animation", false);
    }
    void Start()
    {
        animator= gameObject.GetComponent<Animator>();
        gameObject.SetActive(false);


    }
    // Update is called once per frame
    void Update()
    {
        
    }
}
