using UnityEngine;

// Whether the device can reach the internet now (ManagerWindow_v2 offers a purchase only then)
public class InternetClass
{
    public static bool hasConnection()
    {
        return Application.internetReachability != NetworkReachability.NotReachable;
    }
}
