/*
 * Shows the event timer only inside a fixed window between two moments and sets EventoActivo to 1
 * there. Outside the window the timer is hidden.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class LoadDays : MonoBehaviour {
    public GameObject fTimer;  
    public Text TimerText;
    public GameObject blockPanel;
    public GameObject windowEvent2;
    public Text textoReminder;


    public void Start () {
        System.DateTime firstDateEvent = new System.DateTime(2018, 9, 06, 12, 00, 00);
        System.DateTime secondDateEvent = new System.DateTime(2018, 9, 16, 12, 00, 00);
        
        if(System.DateTime.Now >= firstDateEvent && System.DateTime.Today <= secondDateEvent)
        {
            PlayerPrefs.SetInt("EventoActivo", 1);
            fTimer.SetActive(true);
            // Day-of-month difference plus one: with today the 10th and the end day the 12th, the
            // text reads 3 followed by the "days" text from the database.
            int number = secondDateEvent.Day - System.DateTime.Now.Day;
            TimerText.text = (number + 1) +" "+ GameControll.instance.dataBase.getGUI_Text("days");

        }else
        {
            fTimer.SetActive(false);
        }
    }


    void Update () {
		
	}
}
