/*
 * Registers itself with the MarReceive singleton in Start, logs the SDK callbacks, and on login
 * success sets isLogin and calls U8SdkLoginButton on the LoadingGameControll object.
 */
using UnityEngine;

public class ExampleLogin:LoginListener
{
    void Start()
    {
        MarReceive.GetInstance().initLoginListener(this);
    }
    public void login(){
        MarReceive.GetInstance().Login();
    }
    public override void InitSDKFail(){
        Debug.Log("初始化失败");
    }
    public override void InitSDKSuccessful(){
        Debug.Log("初始化成功");
    }
    public override void LoginFail(){
        Debug.Log("登录失败");
        MarReceive.GetInstance().isLogin = false;
    }
    public override void LoginSuccess(){
        Debug.Log("登录成功");
        MarReceive.GetInstance().isLogin = true;
        // Needs an active scene object named LoadingGameControll that carries that component.
        GameObject.Find("LoadingGameControll").GetComponent<LoadingGameControll>().U8SdkLoginButton();
    }
}
