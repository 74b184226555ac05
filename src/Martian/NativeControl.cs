/*
 * Bridges Unity and the Android activity. Outgoing calls invoke methods on the current activity,
 * either by name or through recieveMessageFromUnity with an EventType code and a string parameter.
 * Incoming JSON strings are parsed and handed to whichever NativeInterface was last registered
 * through initNavInterface; without one, they are only logged. Start renames the object, keeps it
 * across scenes and caches the UnityPlayer class and current activity, and the getters also create
 * these lazily if called earlier.
 */
using System;
using LitJson;
using UnityEngine;

namespace Martian
{
    public class NativeControl : MonoSingleton<NativeControl>
    {
        private AndroidJavaClass unityPlayerClass;
        private AndroidJavaObject currentActivity;
        private NativeInterface nativeInterface;
        public void initNavInterface(NativeInterface nativeInterface)
        {
            // Overwrites any earlier registration, so only the last caller receives incoming
            // messages.
            this.nativeInterface = nativeInterface;
        }
        private AndroidJavaClass getUnityPlayerClass()
        {
            if (null == unityPlayerClass)
            {
                unityPlayerClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            }
            return unityPlayerClass;
        }
        private AndroidJavaObject getCurrentActivity()
        {
            if (null == currentActivity)
            {
                currentActivity = getUnityPlayerClass().GetStatic<AndroidJavaObject>("currentActivity");
            }
            return currentActivity;
        }
        private void Start()
        {
            gameObject.name = "NativeCtrl";
            DontDestroyOnLoad(gameObject);
            getUnityPlayerClass();
            getCurrentActivity();
        }
        private T sendMessageToAndroid<T>(string funcName)
        {
            return getCurrentActivity().Call<T>(funcName);
        }
        private void sendMessageToAndroid(string funcName)
        {
            getCurrentActivity().Call(funcName);
        }
        private void sendMessageToAndroid(int type, string paramter, Action<string> completeCallback = null)
        {
            Debug.LogError("sendMessageToAndroid ------- type:" + type + " paramter:" + paramter);
            // The activity receives the type and parameter as two arguments, so the Java method
            // must take an int and a string.
            getCurrentActivity().Call("recieveMessageFromUnity", new object[] { type, paramter });
        }
        /// <summary>
        /// 回调数据格式
        /// {"type":1,"content":"content"}
        /// </summary>
        /// <param name="data"></param>
        public void recieveMessageFromAndroid(string data)
        {
            Debug.LogError("recieveMessageFromAndroid ------ "+data);
            int type = 0;
            string content = "";
            JsonReader _reader = new JsonReader(data);
            JsonData jsonData = JsonMapper.ToObject(_reader);
            // For {"type":1,"content":"x"} this yields type 1 and content "x". A type that is not
            // an integer makes int.Parse throw before anything is forwarded.
            type = int.Parse(jsonData["type"].ToString());
            content = jsonData["content"].ToString();
            Debug.Log(content);
            if (null != nativeInterface)
            {
                nativeInterface.doWork(type, content);
            }
            else
            {
                Debug.Log("nativeInterface null...");
            }
        }
        public void sendMessage(int eventType, Action<string> completeCallback = null)
        {
            sendMessageToAndroid(eventType, "", completeCallback);
        }
        public void sendMessage(int eventType, string paramter, Action<string> completeCallback = null)
        {
            sendMessageToAndroid(eventType, paramter, completeCallback);
        }
        /// <summary>
        /// Calls a parameterless Java method by name and returns its result as T, as the pay code
        /// does with getCpOrderID.
        /// </summary>
        public T sendMessage<T>(string methodName)
        {
            return sendMessageToAndroid<T>(methodName);
        }
        public void sendMessage(string methodName)
        {
            sendMessageToAndroid(methodName);
        }

    }
}
