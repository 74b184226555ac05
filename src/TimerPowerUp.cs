/*
 * Runs a once-per-second countdown on a child Text label, then hides this object and reveals the
 * buy button at zero. runTimer finds the label and restarts the coroutine, and StopTimer ends its
 * loop.
 */
using UnityEngine;
using System;
using UnityEngine.UI;
using System.Collections;

public class TimerPowerUp : MonoBehaviour
{
    private bool routineRunning = false;
    int timesRepeat = 0;
    int contSegundos = 0;
    int cont = 0;
    [SerializeField]
    GameObject BtnBuy;
    Text counter;
    string namePU;
    bool exito = false;


    public void setName(string namePower)
    {
        namePU = namePower;
    }

    public void StopTimer()
    {
        // Takes effect at the loop's next check, after the current one-second wait.
        exito = true;
        
    }

    public void runTimer(int seconds)
    {

        counter = this.GetComponentInChildren<Text>(true);



        // Prevents two countdowns from decrementing the shared cont at once.
        StopAllCoroutines();
        StartCoroutine(Timer(seconds));

    }
    private IEnumerator Timer(int timeSeconds)
    {
        this.routineRunning = true; // signal that routine is running

        this.cont = timeSeconds;
        exito = false;

        while (!exito)
        {

            // Decrements before display, so runTimer(5) first shows 00:04 and reaches zero after
            // four waits.
            cont--;

            contSegundos = cont;

            TimeSpan time = TimeSpan.FromSeconds(cont);

            string hours = time.Hours.ToString();
            string minutes = time.Minutes.ToString();
            string seconds = time.Seconds.ToString();

            // Pads single digits, so 7 becomes 07.
            if (Convert.ToInt32(seconds) < 10)
            {
                seconds = "0" + seconds;
            }

            if (Convert.ToInt32(minutes) < 10)
            {
                minutes = "0" + minutes;
            }
            if (Convert.ToInt32(hours) < 10)
            {
                hours = "0" + hours;
            }


            // Under an hour this shows minutes:seconds, while 3725 seconds shows 01:02 as
            // hours:minutes.
            if (Convert.ToInt32(hours) <= 0)
            {
                counter.text = minutes + ":" + seconds;
            }
            else
            {
                counter.text = hours + ":" + minutes;
            }


            //ACABO
            if (this.cont == 0)
            {
                exito = true;
                this.gameObject.SetActive(false);
                BtnBuy.SetActive(true);
            }

            yield return new WaitForSeconds(1f);
        }
    }

}
