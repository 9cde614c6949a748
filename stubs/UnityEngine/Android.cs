// Stand-in for Unity's Java bridge (AndroidJavaClass, AndroidJavaObject) and for the game's
// Android activity that serves ads and payments: not the real bridge nor the real activity.
using System;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace UnityEngine
{
    public class AndroidJavaObject
    {
        readonly object target;

        internal AndroidJavaObject(object target)
        {
            this.target = target;
        }

        /// <summary>
        /// Runs the public method of that name with the arguments; an unknown name throws, as on
        /// Android.
        /// </summary>
        public void Call(string methodName, params object[] args)
        {
            Call<object>(methodName, args);
        }

        public T Call<T>(string methodName, params object[] args)
        {
            MethodInfo method = target.GetType().GetMethod(methodName)
                ?? throw new MissingMethodException(target.GetType().Name, methodName);
            return (T)method.Invoke(target, args);
        }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        readonly string className;

        public AndroidJavaClass(string className) : base(null)
        {
            this.className = className;
        }

        /// <summary>
        /// Only "com.unity3d.player.UnityPlayer"'s "currentActivity" is there: the game's activity.
        /// </summary>
        public T GetStatic<T>(string fieldName)
        {
            if (className != "com.unity3d.player.UnityPlayer" || fieldName != "currentActivity")
            {
                throw new MissingFieldException(className, fieldName);
            }
            return (T)(object)new AndroidJavaObject(GameActivity.current);
        }
    }

    /// <summary>
    /// Stand-in for the game's Android activity: one public method for each name that Constant
    /// calls. It prints each call with its arguments. It answers no payment made and no video
    /// reward, and pay changes neither; only a test's own call sets its answers.
    /// </summary>
    public class GameActivity
    {
        public static readonly GameActivity current = new GameActivity();

        public int status;
        public bool reward;
        public bool order;
        public string channel = "none";

        static void Print(object arg = null, [CallerMemberName] string name = "")
        {
            Console.WriteLine("activity: " + name + (arg == null ? "" : " " + arg));
        }

        public int getStatus() { Print(); return status; }
        public bool getReward() { Print(); return reward; }
        public bool getOrder() { Print(); return order; }
        public string getChannel() { Print(); return channel; }
        public void openNative() => Print();
        public void openIconNative() => Print();
        public void openInsert() => Print();
        public void openBanner() => Print();
        public void destroyBanner() => Print();
        public void openVideo(int num) => Print(num);
        public void showNativeInsert() => Print();
        public void pay(int num) => Print(num);
        public void exit() => Print();
        public void gameOver() => Print();
        public void changeState(int num) => Print(num);
        public void setScene(int num) => Print(num);
        public void moreGame() => Print();
        public void clickYS() => Print();
        public void showTip(string s) => Print(s);
    }
}
