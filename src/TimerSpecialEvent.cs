/*
 * Keeps one special-event countdown alive across scenes and shows it on every object tagged
 * "TimerSE". The Timer coroutine ticks once a second, writes the remaining time to each tagged
 * object's first child Text, and keeps the remaining seconds in contSegundos. When the app loses
 * focus or quits, the current time and the remaining seconds are saved to PlayerPrefs. When focus
 * returns, the time spent away is subtracted, and the countdown either resumes or the timers are
 * hidden. routineRunning marks a running countdown so that startTime does not restart it.
 */
using UnityEngine;
using System;
using UnityEngine.UI;
using System.Collections;
using UnityEngine.SceneManagement;

public class TimerSpecialEvent : MonoBehaviour {

	

		public 	static TimerSpecialEvent instance;
		public GameObject[] Timers;

	bool firstrun = true;
	bool routineRunning = false; 
	double secondsBeforePause;
	int contSegundos = 0;
	int NumberLifes;

	int numVidas = 5;
	int tiempoVida = 3600;
	int timesRepeat = 0;


	// Use this for initialization
	void Start () {
		BeginningDirector ();
    }

	public void BeginningDirector(){
		Debug.Log ("EVENTO ACTIVO? " + PlayerPrefs.GetInt ("EventEnded"));
		// The countdown starts at launch only when the EventoActivo preference is 1.
		if (PlayerPrefs.GetInt ("EventoActivo") == 1) {
			StartCoroutine (Timer (tiempoVida));
		}

	}

	public void findTimersAndLifers(){
		if(GameObject.FindGameObjectsWithTag ("TimerSE")!=null)
		{
			Timers = GameObject.FindGameObjectsWithTag ("TimerSE");
		}else{
			Timers = new GameObject[0];
		}
	}

	public void UnlimitedLivesActive(int timesUnlimeted){
		StopAllCoroutines ();

		StartCoroutine(Timer(timesUnlimeted));
	}

	void Awake(){
		findTimersAndLifers ();
		if (instance == null) {
			instance = this;
			instance.findTimersAndLifers ();
		} else if (instance != this) {
			// A duplicate that arrives with a newly loaded scene makes the surviving instance
			// collect that scene's tagged timers again before the duplicate is destroyed.
			instance.findTimersAndLifers();

			Destroy (gameObject);
		}
		DontDestroyOnLoad (gameObject);
	}

	void Update(){
	}

	public void setTime(int time){
		this.tiempoVida = time;
	}
		
	public void startTime()
	{
		Debug.Log ("SA " + this.tiempoVida);
		if (routineRunning == false) {
			StopAllCoroutines();
			StartCoroutine(Timer(this.tiempoVida));
		}

	}

	public void showTimer(){
		Debug.Log ("SHOWIMN ");
		for (int i = 0; i < this.Timers.Length; i++) {
			Timers [i].transform.parent.gameObject.SetActive (true);
		}
	}

	public void hideTimer(){
		Debug.Log ("SHOWIMN ");
		for (int i = 0; i < Timers.Length; i++) {
			Timers [i].transform.parent.gameObject.SetActive (false);
		}
	}

	/// <summary>
	/// Only clears the flag. A running countdown keeps ticking, but the next startTime call
	/// restarts it from tiempoVida.
	/// </summary>
	public void stopTIMER(){
		routineRunning = false;
	}

	int livesInPause(){
		long ticksToday = DateTime.Now.Ticks;
		TimeSpan elapsedTicks = new TimeSpan(ticksToday);

		double ultimoTiempo = double.Parse (PlayerPrefs.GetString ("segundospauseSE","0"));

		int TiempoEspera = PlayerPrefs.GetInt ("segundosRelojSE");
		// Counts the whole life periods that passed since the pause, including the part of the
		// current period already used. With tiempoVida 3600, 600 s left and 4000 s away: (4000 +
		// 3000) / 3600 = 1.
		int calculo = ((int)(elapsedTicks.TotalSeconds - ultimoTiempo) + (tiempoVida - TiempoEspera)) / tiempoVida;
		if (calculo > 0) {
			return calculo;
		}
		return 0;
	}

	void OnApplicationFocus(bool pauseStatus){
		if (pauseStatus) {

			//Obtenemos la cantidad de segundos desde la ultima vez que se cerro la app
			long ticksToday = DateTime.Now.Ticks;
			TimeSpan elapsedTicks = new TimeSpan(ticksToday);

			double ultimoTiempo = double.Parse (PlayerPrefs.GetString ("segundospauseSE","0"));

			int TiempoEspera = PlayerPrefs.GetInt ("segundosRelojSE");
			// Seconds spent away, from the saved pause time to now; both are TimeSpan seconds
			// built from DateTime ticks.
			int tiempoTotal = ((int)(elapsedTicks.TotalSeconds-ultimoTiempo));
			int segundosReanudados = 0;

			// Away for no longer than one period: the timers are hidden if the saved countdown has
			// run out, otherwise the countdown resumes with what is left. With 100 s left and 30 s
			// away, it resumes at 70.
			if (tiempoTotal <= tiempoVida) {
				if (tiempoTotal > TiempoEspera) {

					segundosReanudados = 0;
						for (int i = 0; i < this.Timers.Length; i++) {
							if (Timers [i] != null) {
								Timers [i].transform.parent.gameObject.SetActive (false);
							}
						}



				} else {

					segundosReanudados = TiempoEspera - tiempoTotal;

					if (segundosReanudados < 0) {
						segundosReanudados *= -1;
					}

				}
			} else {
				segundosReanudados = 0;
				for (int i = 0; i < Timers.Length; i++) {
					Timers [i].transform.parent.gameObject.SetActive (false);
				}
			}



			if (segundosReanudados > 0) {
				StopAllCoroutines ();
				StartCoroutine (Timer (segundosReanudados));
			} else {
				routineRunning = false;
			}
				

		} else 
		{
			
			// Losing focus stops the countdown and saves the moment and the remaining seconds for
			// the check above.
			StopAllCoroutines ();
			routineRunning = false;
			{
				long ticksToday = DateTime.Now.Ticks;

				TimeSpan elapsedTicks = new TimeSpan(ticksToday);
				secondsBeforePause = elapsedTicks.TotalSeconds;

				// Stored as a string because the seconds count, around 6e10, is too large for
				// PlayerPrefs' int or float to hold exactly.
				PlayerPrefs.SetString ("segundospauseSE", "" + elapsedTicks.TotalSeconds);
				PlayerPrefs.SetInt ("segundosRelojSE",contSegundos);
			}

		}
	}

	void OnApplicationQuit() {
		Debug.Log ("Saving ");
		long ticksToday = DateTime.Now.Ticks;
		TimeSpan elapsedTicks = new TimeSpan(ticksToday);
		PlayerPrefs.SetString ("segundospauseSE", "" + elapsedTicks.TotalSeconds);
		Debug.Log("Saving " + elapsedTicks.TotalSeconds);

		PlayerPrefs.SetInt ("segundosRelojSE",contSegundos);
		Debug.Log("Saving " + contSegundos);

	}

	public void click(){
		SceneManager.LoadScene ("MapSpecialEvent");
	}

	private IEnumerator Timer(int timeSeconds)
	{
		this.routineRunning = true; // signal that routine is running
		bool exito = false;

		int cont = timeSeconds;

		Debug.Log ("TIMERSS " +cont);

		while (!exito) {

			cont--;

			contSegundos = cont;

			TimeSpan time = TimeSpan.FromSeconds (cont);
	
			string days = time.Days.ToString ();
			string hours = time.Hours.ToString ();
			string minutes = time.Minutes.ToString ();
			string seconds = time.Seconds.ToString ();

			Debug.Log ("TIMER " + hours + ":" + minutes + ":0" + seconds);

			// With a day or more left, only the day count plus one is shown, so 90000 s left shows
			// 2 days. The end check below is reached only when less than a day is left.
			if (Convert.ToInt32 (days) > 0) {
				for (int i = 0; i < this.Timers.Length; i++) {
					Timers [i].transform.GetChild (0).GetComponent<Text> ().text = (Convert.ToInt32 (days)+1) + " " + GameControll.instance.dataBase.getGUI_Text ("days");
				}
			} else {

				if (Convert.ToInt32 (seconds) < 10) {
					seconds = "0" + seconds;
				}

				if (Convert.ToInt32 (minutes) < 10) {
					minutes = "0" + minutes;
				}
				if (Convert.ToInt32 (hours) < 10) {
					hours = "0" + hours;
				}


				for (int i = 0; i < this.Timers.Length; i++) {
					// Under an hour the display is mm:ss, so 3599 shows 59:59; otherwise it is
					// hh:mm:ss.
					if (Convert.ToInt32 (hours) <= 0) {
						Timers [i].transform.GetChild (0).GetComponent<Text> ().text = minutes + ":" + seconds;
					} else {
						Timers [i].transform.GetChild (0).GetComponent<Text> ().text = hours + ":" + minutes + ":" + seconds;
					}
				}
				//ACABO
				if (cont == 0) {
					exito = true;
					
						Debug.Log ("SE ACABO EL DUELO");
						routineRunning = false;

				}
			}
			yield return new WaitForSeconds (1f);
		}
	}

}
