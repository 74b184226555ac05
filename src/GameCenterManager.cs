/*
 * Signs the local user in to the platform's social service on Start and, on success, loads the
 * achievements to store how many exist. StartAchievements then reports zero progress for ids A_1
 * up to that count.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms;
public class GameCenterManager : MonoBehaviour
{
    private int nAchievements;
    // Use this for initialization
    void Start()
    {
        if (!Social.localUser.authenticated)
        {
            try
            {
                Social.localUser.Authenticate(ProcessAuthentication);
            }
            catch (System.Exception)
            {
                Debug.Log("esta tronando");
                // Logs the exception and rethrows it, so it still propagates from Start.
                throw;
            }
        }
    }

    void ProcessAuthentication(bool success)
    {
        if (success)
        {
            Social.LoadAchievements(ProcessLoadAchievements);
        }
        else
        {
            Debug.Log("Failed to enter");
        }
    }

    void ProcessLoadAchievements(IAchievement[] achievements)
    {
        // An empty list leaves nAchievements at its previous value, zero unless it was set before.
        if (achievements.Length == 0)
        {
            Debug.Log("unable to retrieve achievements");
            return;
        }
        else
        {
            nAchievements = achievements.Length;
        }
    }

    void AchievementList(int index)
    {
        IAchievement myAchievement = Social.CreateAchievement();
        myAchievement.id = "A_" + index;

        myAchievement.percentCompleted = 0;
        myAchievement.ReportProgress((bool result) => { });
    }

    void StartAchievements()
    {
        for (int i = 0; i < nAchievements; i++)
        {
            // Ids start at 1, so n achievements give A_1 to A_n.
            AchievementList(i + 1);
        }
    }

    public void PopUpAchievement(string achievementName)
    {

    }
}
