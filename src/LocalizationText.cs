using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Fills the Text on this object with the entry for key in the current language.
/// </summary>
public class LocalizationText : MonoBehaviour
{
    public string key = " ";
    // Use this for initialization
    void Start()
    {
        GetComponent<Text>().text = LocalizationManager.GetInstance.GetValue(key);
    }

    // Update is called once per frame
    void Update()
    {
        // Compares each frame so a language change shows up at once; an unknown key gives null.
        if (GetComponent<Text>().text == LocalizationManager.GetInstance.GetValue(key))
        {
            return;
        }
        GetComponent<Text>().text = LocalizationManager.GetInstance.GetValue(key);



    }
}
