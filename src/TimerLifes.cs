/*
 * Counts down 30-second periods in a text field and grants one life at the end of each period,
 * stored in PlayerPrefs under "Lifes". startTime sets how many periods run. Each finished period
 * starts the next countdown as a new coroutine, and after the last one the timer text is replaced
 * by a text looked up by key in the game database.
 */
using UnityEngine;
using System;
using UnityEngine.UI;
using System.Collections;

public class TimerLifes : MonoBehaviour {

    public Text timerText;
    public Text LifesText;

    // Use this for initialization
    void Start () {
    }
	
	// Update is called once per frame
	void Update () {
		
	}

    public void startTime(int times)
    {
        StartCoroutine(Timer(30, times));
    }

    private IEnumerator Timer(int timeSeconds, int timesRepeat)
    {
        bool exito = false;
        int cont = timeSeconds;

        while (!exito)
        {

            // The count drops before it is shown, so a 30-second period shows 00:29 first and
            // 00:00 on its last tick.
            cont--;
            
            TimeSpan time = TimeSpan.FromSeconds(cont);

            string hours = time.Hours.ToString();
            string minutes = time.Minutes.ToString();
            string seconds = time.Seconds.ToString();

            // Pads each value to two digits, so 5 becomes "05"; hours are computed but never
            // shown.
            if (Convert.ToInt32(seconds) < 10)
            {
                seconds = "0" + seconds;
            }

            if (Convert.ToInt32(minutes) < 10)
            {
                minutes = "0" + minutes;
            }

            timerText.text = minutes + ":" + seconds;

            if (cont == 0)
            {
                    
                    exito = true;
                    int actualLifes = PlayerPrefs.GetInt("Lifes");

                    PlayerPrefs.SetInt("Lifes", actualLifes + 1);

                    LifesText.text =(actualLifes + 1).ToString();

                    // With startTime(2), the first period adds a life and starts a second one,
                    // which adds another and then shows the final text.
                    timesRepeat--;

                    if (timesRepeat > 0)
                    {
                        StartCoroutine(Timer(30, timesRepeat));
                    } else
                    {
                        timerText.text = GameControll.instance.dataBase.getInGameText("Full_b");
                    }

            }

            yield return new WaitForSeconds(1f);
        }
    }
}
