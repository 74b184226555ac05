using UnityEngine;
using System;
using UnityEngine.SceneManagement;

public class timeInBackground : MonoBehaviour
{
    // Start is called before the first frame update
    private double timeAux;
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
    }

    void OnApplicationFocus(bool pauseStatus)
    {
        if (pauseStatus)
        {
         

        long currentTime = System.DateTime.Now.Ticks;
            TimeSpan auxTicks = new TimeSpan(currentTime);

            timeAux = Convert.ToDouble(PlayerPrefs.GetString("tiempoJuego")) + auxTicks.TotalSeconds;


        }

    }
}
