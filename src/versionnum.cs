using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows the application version in this object's Text.
/// </summary>
public class versionnum : MonoBehaviour
{
    public Text num;

    // Start is called before the first frame update
    void Start()
    {
        num = gameObject.GetComponent<Text>();
    }

    // Update is called once per frame
    void Update()
    {
        num.text = Application.version;
    }
}
