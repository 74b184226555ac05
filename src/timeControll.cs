/*
 * Stores timestamps in PlayerPrefs as DateTime tick strings. Start records the first-ever start
 * once and this run's start on every launch. resetTicksFor stamps a named key, and getTicksFor
 * returns the ticks elapsed since that stamp.
 */
using UnityEngine;
using System;
public class timeControll : MonoBehaviour
{
    long firstStartPlayTime;
    long actualStartPlayTime;
    /// <summary>
    /// A DateTime tick is 100 ns, so 10,000,000 ticks make one second.
    /// </summary>
    long secondDivisor = 10000000;
    // Start is called before the first frame update
    void Start()
    {

        String firstPlayTime = PlayerPrefs.GetString("firstStartPlayTime");
        if (firstPlayTime == "")
        {
            PlayerPrefs.SetString("firstStartPlayTime", DateTime.Now.Ticks + "");
            firstPlayTime = PlayerPrefs.GetString("firstStartPlayTime");
            firstStartPlayTime = long.Parse(firstPlayTime);
        }
        else
        {
            firstStartPlayTime = long.Parse(firstPlayTime);
        }
        actualStartPlayTime = DateTime.Now.Ticks;
        PlayerPrefs.SetString("actualStartPlayTime", actualStartPlayTime + "");

    }

    // Update is called once per frame
    void Update()
    {
        // Logs every frame the whole seconds since the sample stamp. Integer division drops the
        // remainder, so 25,000,000 ticks print 2.
        print("SAMPLE TIME " + (getTicksFor("sample") / secondDivisor));
    }

    public long getTicksSinceFirstGamePlay()
    {
        return DateTime.Now.Ticks - firstStartPlayTime;
    }


    public void resetTicksFor(String objectName)
    {
        PlayerPrefs.SetString(objectName + "SetTime", DateTime.Now.Ticks + "");
    }
    public void resetSecondsFor(String objectName)
    {

        
        resetTicksFor(objectName);

    }
    public long getTicksFor(String objectName)
    {
        String lastFactTimeString = PlayerPrefs.GetString(objectName + "SetTime");
        long lastFactTime = 0;
        // A name that was never stamped returns 0 rather than being parsed.
        if (lastFactTimeString == "")
        {
           return lastFactTime;
        }

        lastFactTime = long.Parse(lastFactTimeString);
        return DateTime.Now.Ticks-lastFactTime;
    }


}
