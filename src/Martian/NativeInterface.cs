/*
 * Base Unity component bridging game code and the native layer. Outgoing calls pass an EventType
 * code, sometimes with a string or JSON payload, to the NativeControl singleton's sendMessage, and
 * incoming replies arrive through doWork as a type code plus a content string. doWork routes each
 * reply to a virtual or abstract handler, so subclasses must implement the pay and gift results
 * and may override the ad hooks. Reward-video and resource-list requests each keep one pending
 * callback until the matching reply comes back.
 */
using System;
using LitJson;
using UnityEngine;
namespace Martian
{
    public abstract class NativeInterface : MonoBehaviour
    {
        delegate void videoHandle(ADResult result);
        /// <summary>
        /// Static, so it is shared by every NativeInterface instance: a video reply reaching any
        /// instance fires the callback registered by whichever instance last called showVideoAd.
        /// </summary>
        static videoHandle OnVideoHandle;

        public abstract void onPayResult(int result, string goodsId, string orderId);
        public abstract void onGiftResult(int result, string propType, string msg);
        /// <summary>
        /// Reached from doWork when a RewardedVideo reply carries "Success"; the handler is not
        /// cleared here, so it stays set until the next showVideoAd call.
        /// </summary>
        public virtual void videoClose()
        {
            if (OnVideoHandle != null)
            {
                OnVideoHandle(ADResult.Success);
            }
        }
        public virtual void videoFail()
        {
            if (OnVideoHandle != null)
            {
                OnVideoHandle(ADResult.Fail);
            }
        }
        public virtual void bannerFail()
        {
            Debug.Log("banner load failed.....");
        }
        public virtual void interstitialFail()
        {
            Debug.Log("interstitial load failed.....");
        }
        public virtual void interstitialClose()
        {
            Debug.Log("interstitial close.....");
        }
        public bool getVideoFlag()
        {
            return MonoSingleton<NativeControl>.GetInstance().sendMessage<bool>("getVideoFlag");
        }
        public bool getIntersFlag()
        {
            return MonoSingleton<NativeControl>.GetInstance().sendMessage<bool>("getIntersFlag");
        }
        public virtual void showVideoAd(Action<ADResult> callback)
        {
            // Clearing first means a call with a null callback also drops any handler left from an
            // earlier request, so that request's late reply is ignored.
            OnVideoHandle = null;
            if (null != callback)
            {
                OnVideoHandle = callback.Invoke;
            }
            MonoSingleton<NativeControl>.GetInstance().sendMessage(EventType.RewardedVideo);
        }
        public virtual void setBannerVisible(bool isVisible)
        {
            if (isVisible)
            {
                MonoSingleton<NativeControl>.GetInstance().sendMessage(EventType.ShowBanner);
            }
            else
            {
                MonoSingleton<NativeControl>.GetInstance().sendMessage(EventType.HideBanner);
            }
        }
        public virtual void showInterstitialAd()
        {
            MonoSingleton<NativeControl>.GetInstance().sendMessage(EventType.Interstitial);
        }
        public void statisticsEvent(string eventName)
        {
            MonoSingleton<NativeControl>.GetInstance().sendMessage(EventType.Event, eventName);
        }
        /// <summary>
        /// Holds a single callback, so a second fetchResourceFileList call before the reply
        /// replaces the first, and the reply goes only to the newer caller.
        /// </summary>
        private Action<string> fetchResourceFileCallback;
        public void fetchResourceFileList(string gameName, string versionCode, Action<string> callback)
        {
            fetchResourceFileCallback = callback;
            JsonData data = new JsonData();
            data["gameName"] = gameName;
            data["versionCode"] = versionCode;
            // For gameName "demo" and versionCode "12" this yields
            // {"gameName":"demo","versionCode":"12"}.
            string msg = data.ToJson();
            MonoSingleton<NativeControl>.GetInstance().sendMessage(EventType.FetchResourceFile, msg);
        }
        public void jumpOppoGameCenter()
        {
            MonoSingleton<NativeControl>.GetInstance().sendMessage("jumpGameCenter");
        }
        public virtual void loginSuccess(string token) { }
        /// <summary>
        /// Entry point for native replies: type is an EventType code, and content is either a
        /// status word such as "Success" or "Fail" or a JSON string. Codes with no case here are
        /// ignored without a log.
        /// </summary>
        public void doWork(int type, string content)
        {
            switch (type)
            {
                case EventType.ShowBanner:
                    // Banner replies other than exactly "Fail" trigger no callback.
                    if (content == "Fail")
                    {
                        bannerFail();
                    }
                    break;
                case EventType.Interstitial:
                    // Any content other than exactly "Success", including null, is treated as a
                    // failure.
                    if (content == "Success")
                    {
                        interstitialClose();
                    }
                    else
                    {
                        interstitialFail();
                    }
                    break;
                case EventType.RewardedVideo:
                    if (content == "Success")
                    {
                        videoClose();
                    }
                    else
                    {
                        videoFail();
                    }
                    break;
                case EventType.Pay:
                    try
                    {
                        JsonReader reader = new JsonReader(content);
                        JsonData data = JsonMapper.ToObject(reader);
                        // A missing key or a payResult that is not an integer throws; the catch
                        // only logs it, so onPayResult is not called for that reply.
                        int result = int.Parse(data["payResult"].ToString());
                        string goodsId = data["goodsId"].ToString();
                        string orderId = data["orderId"].ToString();
                        onPayResult(result, goodsId, orderId);
                    }
                    catch (Exception e)
                    {
                        Debug.LogError("pay json parse error..." + e);
                    }
                    break;
                case EventType.Gift:
                    try
                    {
                        JsonReader reader = new JsonReader(content);
                        JsonData data = JsonMapper.ToObject(reader);
                        // The numeric result comes from propNumber. propType is optional and falls
                        // back to an empty string, whereas a missing msg throws and skips
                        // onGiftResult.
                        int result = int.Parse(data["propNumber"].ToString());
                        string msg = data["msg"].ToString();
                        string propType = "";
                        if (data.ContainsKey("propType"))
                        {
                            propType = data["propType"].ToString();
                        }
                        onGiftResult(result, propType, msg);
                    }
                    catch (Exception e)
                    {
                        Debug.LogError("gift json parse error..." + e);
                    }
                    break;
                case EventType.FetchResourceFile:
                    if (null != fetchResourceFileCallback)
                    {
                        fetchResourceFileCallback(content);
                    }
                    break;
                case EventType.LoginSuccess:
                    Debug.Log("----------------- login success -----------------");
                    loginSuccess(content);
                    break;
                // These three codes are recognised but have no handling here.
                case EventType.PropDelivered:   //道具下发成功
                    break;
                case EventType.PayResult:
                    break;
                case EventType.CheckFailedOrders:
                    break;
            }



        }
    }
}
