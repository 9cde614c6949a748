/*
 * Shows the zh or en sprite on this Image to match the LocalizationManager language. Start sets
 * it, and Update swaps it when the language changes.
 */
using UnityEngine;
using UnityEngine.UI;

public class LocalizationImage : MonoBehaviour
{

    public string key = string.Empty;

    public Sprite zh;
    public Sprite en;

    // Use this for initialization
    void Start()
    {
        key = LocalizationManager.GetInstance.language;
        if (key == "zh")
        {
            GetComponent<Image>().sprite = zh;
        }
        if (key == "en")
        {
            GetComponent<Image>().sprite = en;
        }

    }

    // Update is called once per frame
    void Update()
    {
        // key caches the last language applied, so the sprite is set again only after a change. An
        // unknown language leaves the current sprite.
        if (key == LocalizationManager.GetInstance.language)
        {
            return;
        }
        key = LocalizationManager.GetInstance.language;
        if (key == "zh")
        {
            GetComponent<Image>().sprite = zh;
        }
        if (key == "en")
        {
            GetComponent<Image>().sprite = en;
        }


    }
}
