// Stand-in for Unity's Android bridge (AndroidJavaClass, AndroidJavaObject) and the game's Android activity behind
// com.unity3d.player.UnityPlayer.currentActivity. Every call is recorded with its arguments. The activity answers
// getVideoFlag/getIntersFlag with videoReady/intersReady (false: no ad ready), getCpOrderID with an order id it
// makes, and never reports a payment: answers to the game (NativeControl.recieveMessageFromAndroid) come only
// from a test's own call.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public partial class AndroidJavaObject : IDisposable
    {
        public readonly string className;
        public readonly List<(string method, object[] args)> calls = new List<(string, object[])>();
        public bool videoReady, intersReady;
        int orders;

        public AndroidJavaObject(string className, params object[] args) { this.className = className; }

        public void Call(string methodName, params object[] args) => calls.Add((methodName, args));

        public T Call<T>(string methodName, params object[] args)
        {
            calls.Add((methodName, args));
            object answer = null;
            switch (methodName)
            {
                case "getVideoFlag": answer = videoReady; break;
                case "getIntersFlag": answer = intersReady; break;
                case "getCpOrderID": answer = "CP" + (++orders).ToString("D6"); break;
            }
            return answer is T t ? t : default;
        }

        public virtual T GetStatic<T>(string fieldName) => default;

        public void Dispose() { }
    }

    public partial class AndroidJavaClass : AndroidJavaObject
    {
        // The game's activity; a test may put a fresh one here before the game first asks for it.
        public static AndroidJavaObject currentActivity = new AndroidJavaObject("com.unity3d.player.UnityPlayerActivity");

        public AndroidJavaClass(string className) : base(className) { }

        public override T GetStatic<T>(string fieldName)
        {
            calls.Add(("GetStatic", new object[] { fieldName }));
            if (className == "com.unity3d.player.UnityPlayer" && fieldName == "currentActivity" && currentActivity is T a) return a;
            return default;
        }
    }
}
