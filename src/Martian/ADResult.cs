namespace Martian
{
    /// <summary>
    /// 广告结果: how a video ad ended (NativeInterface.showVideoAd, NativeManager.showVideo)
    /// </summary>
    public enum ADResult
    {
        Success,
        Fail
    }
}
