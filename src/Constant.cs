/*
 * Passes game requests to the current Android activity. Each call looks up
 * UnityPlayer.currentActivity through a new AndroidJavaClass and invokes a Java method by name,
 * with an int or string argument where one is given. The get methods also write the returned value
 * into the matching public field, so those fields keep their inspector defaults until first read
 * and then hold the last value read. LocalizationManager reads Language to pick the first-run
 * language. A scene object registers itself as instance in Awake, and GetInstance falls back to a
 * plain object made with new.
 */
using UnityEngine;
using System.Reflection;

public class Constant : MonoBehaviour {
    /// <summary>
    /// When more than one Constant is in the scene, the last one to run Awake is kept.
    /// </summary>
    public static Constant instance;
    public int nStatus;
    public bool bReward = true;
    public bool bOrder = true;
    public string sChannel = "none";
    /// <summary>
    /// Only the value "en" makes LocalizationManager default to English; any other value defaults
    /// to Chinese.
    /// </summary>
    public string Language = "zh";

    /// <summary>
    /// Creates an instance with new when none is set, so that object is not attached to any
    /// GameObject; the scene's Constant sets instance in Awake. Tests the reference itself, as an
    /// object made with new compares equal to null in Unity.
    /// </summary>
    public static Constant GetInstance
    {
        get
        {
            if (instance is null)
            {
                instance = new Constant();
            }
            return instance;
        }
    }

    void Awake()
    {
        instance = this;
    }

    /// <summary>
    /// Builds a new AndroidJavaClass on every call and has no platform check, unlike the open
    /// methods and destroyBanner below.
    /// </summary>
    public AndroidJavaObject getAndroidJo()
    {
        AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
        return jo;
    }

    public void androidJni(string name)
    {
        getAndroidJo().Call(name);
    }

    public int getStatus()
    {
        nStatus = getAndroidJo().Call<int>("getStatus");
        return nStatus;
    }

    public bool getReward()
    {
        bReward = getAndroidJo().Call<bool>("getReward");
        return bReward;
    }

    public bool getOrder()
    {
        bOrder = getAndroidJo().Call<bool>("getOrder");
        return bOrder;
    }

    public string getChannel()
    {
        sChannel = getAndroidJo().Call<string>("getChannel");
        return sChannel;
    }

    public void openNative()
    {
        Debug.Log(MethodBase.GetCurrentMethod().Name);
        // Off Android the call is skipped and only the log line runs.
        if (Application.platform == RuntimePlatform.Android)
        {
            AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");

            // Skips the call when no current activity is returned.
            if (null != jo)
            {
                jo.Call("openNative");
            }
        }
    }

    public void openIconNative()
    {
        Debug.Log(MethodBase.GetCurrentMethod().Name);
        if (Application.platform == RuntimePlatform.Android)
        {
            AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");

            if (null != jo)
            {
                jo.Call("openIconNative");
            }
        }
    }


    public void openInsert()
    {
        Debug.Log(MethodBase.GetCurrentMethod().Name);
        if (Application.platform == RuntimePlatform.Android)
        {
            AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");

            if (null != jo)
            {
                jo.Call("openInsert");
            }
        }
    }

    public void openBanner()
    {
        Debug.Log(MethodBase.GetCurrentMethod().Name);

        if (Application.platform == RuntimePlatform.Android)
        {
            AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");

            if (null != jo)
            {
                jo.Call("openBanner");
            }
        }
    }

    public void destroyBanner()
    {
        Debug.Log(MethodBase.GetCurrentMethod().Name);

        if (Application.platform == RuntimePlatform.Android)
        {
            AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");

            if (null != jo)
            {
                jo.Call("destroyBanner");
            }
        }
    }


    /// <summary>
    /// num is passed through unchanged as the Java method's int argument.
    /// </summary>
    public void openVideo(int num)
    {
        getAndroidJo().Call("openVideo", num);
    }


    public void exit()
    {
        // exit, gameOver, moreGame and clickYS go through androidJni, which calls a Java method of
        // the same name with no arguments.
        androidJni("exit");
    }


    public void pay(int num)
    {
        getAndroidJo().Call("pay", num);
    }


    public void gameOver()
    {

        androidJni("gameOver");
    }




    /// <summary>
    /// Logs the value before passing it, so each state change shows in the Unity log.
    /// </summary>
    public void changeState(int num)
    {
        Debug.Log("changeState" + num);
        getAndroidJo().Call("changeState", num);
    }

    public void setScene(int num)
    {

        getAndroidJo().Call("setScene", num);
    }

    public void moreGame()
    {
        androidJni("moreGame");
    }

    public void clickYS()
    {
        androidJni("clickYS");
    }

    public void showTip(string s)
    {
        getAndroidJo().Call("showTip", s);
    }

    public void showNativeInsert()
    {
        getAndroidJo().Call("showNativeInsert");
    }

}
