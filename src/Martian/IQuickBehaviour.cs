namespace Martian
{
    /// <summary>
    /// 登录结果: what QuickManager tells the game about sign-in
    /// </summary>
    public interface IQuickBehaviour
    {
        void loginSuccess(string userName);
        void loginFailed(string msg);
        void logoutSuccess();
    }
}
