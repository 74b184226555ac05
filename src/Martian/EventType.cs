namespace Martian
{
    public class EventType
    {
        /// <summary>
        /// 显示banner广告
        /// </summary>
        public const int ShowBanner = 1;
        /// <summary>
        /// 视频任务
        /// </summary>
        public const int RewardedVideo = 2;
        /// <summary>
        /// 弹出插屏
        /// </summary>
        public const int Interstitial = 3;
        /// <summary>
        /// 隐藏广banner广告
        /// </summary>
        public const int HideBanner = 5;
        /// <summary>
        /// 提示文本
        /// </summary>
        public const int ToastMessage = 10;
        /// <summary>
        /// 请求账号信息
        /// </summary>
        public const int UserInfo = 20;
        /// <summary>
        /// 充值
        /// </summary>
        public const int Pay = 21;
        /// <summary>
        /// 道具下发成功
        /// </summary>
        public const int PropDelivered = 22;
        /// <summary>
        /// 充值结果反馈
        /// </summary>
        public const int PayResult = 23;
        /// <summary>
        /// 礼包兑换
        /// </summary>
        public const int Gift = 24;
        /// <summary>
        /// 补单处理
        /// </summary>
        public const int CheckFailedOrders = 25;
        /// <summary>
        /// 更新资源文件
        /// </summary>
        public const int FetchResourceFile = 26;
        public const int LoginSuccess = 27;
        /// <summary>
        /// 购买成功
        /// </summary>
        public const int CODE_PAY_SUCCESS = 10;
        /// <summary>
        /// 购买失败
        /// </summary>
        public const int CODE_PAY_FAIL = 11;
        /// <summary>
        /// 取消购买
        /// </summary>
        public const int CODE_PAY_CANCEL = 11;
        /// <summary>
        /// 数据统计
        /// </summary>
        public const int Event = 40;
    }
}
