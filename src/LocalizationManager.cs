/*
 * Loads a table of Chinese and English strings from the lang text resource once, on first use of
 * GetInstance, and returns text for the current language by key. The language is saved in
 * PlayerPrefs under the same lang name, so a choice made with setLang is kept across runs.
 */
using System.Collections.Generic;
using UnityEngine;

public class LocalizationManager
{

    private static LocalizationManager _instance;

    const string chinese = "zh";
    const string english = "en";
    const string mytextlang = "lang";

    public string language = chinese;

    Dictionary<string, string> chineseTable = new Dictionary<string, string>();
    Dictionary<string, string> englishTable = new Dictionary<string, string>();

    public LocalizationManager()
    {
        TextAsset txt = Resources.Load<TextAsset>(mytextlang);
        // Throws a NullReferenceException here if the lang text resource cannot be loaded.
        string text = txt.text;
        // Each nonempty line is key=zhText=enText, for example "start=开始=Start" gives
        // chineseTable["start"]="开始" and englishTable["start"]="Start".
        string[] lines = text.Split('\n');
        foreach (string line in lines)
        {
            if (string.IsNullOrEmpty(line))
            {
                continue;
            }
            string[] fields = line.Split('=');
            // A line with fewer than three fields throws IndexOutOfRangeException, and a repeated
            // key throws ArgumentException from Add. With CRLF line endings, the '\r' stays on the
            // end of the English text.
            chineseTable.Add(fields[0], fields[1]);
            englishTable.Add(fields[0], fields[2]);

        }
    }

    public static LocalizationManager GetInstance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new LocalizationManager();
                //判读语言是否存在
                if (!PlayerPrefs.HasKey(mytextlang))
                {
                    // On first run the default comes from Constant.Language. The saved value is
                    // then applied through setLang, which writes it back.
                    if (Constant.GetInstance.Language == english)
                    {
                        PlayerPrefs.SetString(mytextlang, english);
                    }
                    else
                    {
                        PlayerPrefs.SetString(mytextlang, chinese);
                    }
                }
                //修改语言
                _instance.setLang(PlayerPrefs.GetString(mytextlang));
            }
            return _instance;
        }
    }

    public void setLang(string lan)
    {
        language = lan;
        PlayerPrefs.SetString(mytextlang, lan);
    }

    public string GetValue(string key)
    {

        // Any language other than "zh" reads the English table. A key missing from the table
        // returns null.
        if (language == chinese)
        {
            if (!chineseTable.ContainsKey(key))
            {
                return null;
            }
            string returnStr = null;
            chineseTable.TryGetValue(key, out returnStr);
            return returnStr;

        }
        else
        {
            if (!englishTable.ContainsKey(key))
            {
                return null;
            }
            string returnStr = null;
            englishTable.TryGetValue(key, out returnStr);
            return returnStr;

        }



    }

}
