/*
 * Opens an external error-report web form in the browser when Er is called.
 */
using UnityEngine;

public class loader : MonoBehaviour
{
    public void Er()
    {
        Application.OpenURL("https://forms.example/error-report");
    }



}
