/*
 * Keeps a persistent, single-instance count of player lives in PlayerPrefs under "Lifes" (at most
 * 5) and regenerates one life every 1800 seconds through the Timer coroutine. Timer ticks once a
 * second, writes the countdown into every tagged timer text and adds a life when it reaches zero.
 * When the app loses focus, pauses or quits, the current wall-clock second and the remaining
 * countdown are saved; when focus returns, the time away is turned into earned lives and a
 * restarted countdown. Deaths, rewards and purchases go through kill, GiveALife, GiveASet and
 * UnlimitedLivesActive, which write PlayerPrefs, refresh each ReadLifes display and toggle the buy
 * and video buttons. The UI updates loop over the Timers and Lifers arrays, so findTimersAndLifers
 * has to refill them after each scene load.
 */
using UnityEngine;
using System;
using System.Collections;
using UnityEngine.UI;
public class TakeTime : MonoBehaviour {
	/// <summary>
	/// Set in Awake; a later copy passes its scene's objects to this instance and then destroys
	/// itself.
	/// </summary>
	public static TakeTime instance;
	/// <summary>
	/// Countdown displays; the text shown is the Text component on each one's first child.
	/// </summary>
	public GameObject[] Timers;

	private bool firstrun = true;
	/// <summary>
	/// Keeps startTime from launching a second countdown; it is cleared whenever the countdown is
	/// stopped for the full or paused state.
	/// </summary>
	private bool routineRunning;
	private double secondsBeforePause;
	/// <summary>
	/// Mirrors cont on every tick and is the remaining countdown saved as "segundosReloj".
	/// </summary>
	private int contSegundos;
	private int NumberLifes;
	/// <summary>
	/// Maximum lives; reaching it stops regeneration and shows the full text.
	/// </summary>
	private int numVidas = 5;
	/// <summary>
	/// Seconds needed to regenerate one life.
	/// </summary>
	private int tiempoVida = 1800;
	/// <summary>
	/// Seconds left in the running countdown, decremented by Timer and exposed through
	/// getActualSeconds.
	/// </summary>
	private int cont;
	public Button btnBuyLives;
	public Button btnWatchVideo;
	/// <summary>
	/// Lives displays; setLifes is called on each ReadLifes after every change to stored lives.
	/// </summary>
	public GameObject[] Lifers;

	private int timesRepeat;
	// Use this for initialization
	void Start () {
		// The buttons are found by tag; when nothing carries the tag, the field keeps whatever it
		// already held.
		if (GameObject.FindGameObjectWithTag ("rechargebnt") != null) {

			btnBuyLives = GameObject.FindGameObjectWithTag ("rechargebnt").GetComponent<Button> ();
		}
		if (GameObject.FindGameObjectWithTag ("videobtn") != null) {

			btnWatchVideo = GameObject.FindGameObjectWithTag ("videobtn").GetComponent<Button> ();

		}
	}
	/// <summary>
	/// Restores the lives state on a non-first launch. It loads stored lives (5 when absent) and
	/// shows the unlimited image when the flag is 1. It then either starts the countdown or shows
	/// the full state. It only uses livesInPause to make that choice; OnApplicationFocus is what
	/// adds the earned lives to storage.
	/// </summary>
	public void BeginningDirector(){
		if(GameObject.FindGameObjectWithTag("rechargebnt")!=null){
			
			btnBuyLives = GameObject.FindGameObjectWithTag ("rechargebnt").GetComponent<Button> ();
		}
		if (GameObject.FindGameObjectWithTag ("videobtn") != null) {

			btnWatchVideo = GameObject.FindGameObjectWithTag ("videobtn").GetComponent<Button> ();

		}
		if(PlayerPrefs.HasKey("Lifes")){
			NumberLifes = PlayerPrefs.GetInt ("Lifes");

		}else{
			NumberLifes = 5;

		}



		firstrun = false;

		if (PlayerPrefs.HasKey ("Unlimited")) {

			if (PlayerPrefs.GetInt ("Unlimited") == 1) {
				for (int i = 0; i < Lifers.Length; i++) {

					ReadLifes b = Lifers [i].GetComponent<ReadLifes>();
					b.UnlimitedImage.SetActive (true);
					b.lifes.gameObject.SetActive (false);
				}
			}
		} else {
			// Creates the flag so later reads find an explicit 0.
			PlayerPrefs.SetInt ("Unlimited", 0);

		}

		// Example: 3 stored lives plus 1 life earned while away gives 4 < 5, so the countdown
		// starts; 4 stored plus 1 earned counts as full.
		if(NumberLifes + livesInPause() < numVidas){
			startTime();

		}else{
			StopAllCoroutines();
			routineRunning = false;
			// The full-state UI is applied here and again one second later by
			// waitForStartCoroutine.
			StartCoroutine(waitForStartCoroutine());
			DataBase db = new DataBase ();
			// Each timer gets the localized "Full_b" text, both button labels drop to half alpha,
			// and the buy button is made non-interactable.
			for (int j = 0; j < Timers.Length; j++) {

				Timers [j].transform.GetChild (0).GetComponent<Text> ().text = GameControll.instance.dataBase.getInGameText("Full_b");

				if (btnBuyLives != null) {
					btnBuyLives.gameObject.GetComponent<Button> ().interactable = false;
					var tempcolor = btnBuyLives.gameObject.transform.GetChild (0).GetComponent<Text> ();
					tempcolor.color = new Color (tempcolor.color.r, tempcolor.color.g, tempcolor.color.b, 0.5f);
				}
				if (btnWatchVideo != null) {
					var tempcolor = btnWatchVideo.gameObject.transform.GetChild (0).GetComponent<Text> ();
					tempcolor.color = new Color (tempcolor.color.r, tempcolor.color.g, tempcolor.color.b, 0.5f);

				}
				Lifers [j].GetComponent<ReadLifes> ().setLifes ();
			}

		}
	}
	/// <summary>
	/// Waits one second, then reapplies the full-state text and the dimmed buttons; unlike
	/// BeginningDirector, it does not refresh the lives displays.
	/// </summary>
	IEnumerator waitForStartCoroutine(){
		
		yield return new WaitForSeconds (1);
		DataBase db = new DataBase ();
		for (int j = 0; j < Timers.Length; j++) {

			Timers [j].transform.GetChild (0).GetComponent<Text> ().text = GameControll.instance.dataBase.getInGameText("Full_b");

			if (btnBuyLives != null) {
				btnBuyLives.gameObject.GetComponent<Button> ().interactable = false;
				var tempcolor = btnBuyLives.gameObject.transform.GetChild (0).GetComponent<Text> ();
				tempcolor.color = new Color (tempcolor.color.r, tempcolor.color.g, tempcolor.color.b, 0.5f);
			}
			if (btnWatchVideo != null) {
				var tempcolor = btnWatchVideo.gameObject.transform.GetChild (0).GetComponent<Text> ();
				tempcolor.color = new Color (tempcolor.color.r, tempcolor.color.g, tempcolor.color.b, 0.5f);

			}
		}

	}
	/// <summary>
	/// Refills Timers and Lifers from objects tagged "Timer" and "Lifes" and falls back to empty
	/// arrays, so loops over them then run zero times.
	/// </summary>
	public void findTimersAndLifers(){
		if (GameObject.FindGameObjectsWithTag ("Timer") != null) {
			Timers = GameObject.FindGameObjectsWithTag ("Timer");
		} else {
			Timers = new GameObject[0];
		}
		if (GameObject.FindGameObjectsWithTag ("Lifes") != null) {
			Lifers = GameObject.FindGameObjectsWithTag ("Lifes");

		} else {
			Lifers = new GameObject[0];
		}
	}

	/// <summary>
	/// Starts unlimited mode lasting timesUnlimeted seconds. When the flag is 0, cont is reset so
	/// that any positive duration passes the check. When unlimited mode is already on, it is
	/// replaced only if the new duration exceeds the seconds left. Lifes is set to 4 so that Timer
	/// adds one at zero, reaches numVidas and then clears the unlimited flag and image.
	/// </summary>
	public void UnlimitedLivesActive(int timesUnlimeted){
		if (PlayerPrefs.GetInt ("Unlimited") == 0) {
			cont = 0;

		}
		if (getActualSeconds () < timesUnlimeted) {
			PlayerPrefs.SetInt ("Unlimited", 1);
			PlayerPrefs.SetInt("Lifes",4);
			if (Lifers == null) {
				if (GameObject.FindGameObjectsWithTag ("Lifes") != null) {
					Lifers = GameObject.FindGameObjectsWithTag ("Lifes");
				} else {
					Lifers = new GameObject[0];
				}
			}
			for (int i = 0; i < Lifers.Length; i++) {

				ReadLifes b = Lifers [i].GetComponent<ReadLifes>();
				b.UnlimitedImage.SetActive (true);
				b.lifes.gameObject.SetActive (false);
			}
			// Stopping first keeps a regular countdown from running beside the unlimited one.
			StopAllCoroutines();
			StartCoroutine (Timer(timesUnlimeted));


		}
	}

	/// <summary>
	/// A first launch (no "FirstTime" or a value of 0) stores 5 lives and starts no countdown;
	/// later launches go through BeginningDirector.
	/// </summary>
	void Awake(){
		
		findTimersAndLifers ();
		if (!PlayerPrefs.HasKey ("FirstTime")) {
			PlayerPrefs.SetInt ("FirstTime", 0);
		}
		if(PlayerPrefs.GetInt("FirstTime")==0){
			PlayerPrefs.SetInt("Lifes",5);
			PlayerPrefs.SetInt("FirstTime",1);
		}else{
			BeginningDirector ();
		}
		if (instance == null) {
			instance = this;
			instance.findTimersAndLifers ();
		} else if(instance != this){
			instance.findTimersAndLifers ();
			Destroy (gameObject);
		}
		DontDestroyOnLoad (gameObject);

	}

	// Update is called once per frame
	void Update () {

	}
	/// <summary>
	/// Spends one stored life when any remain; at 0 nothing changes. It re-enables the buy and
	/// video buttons but does not start the countdown, which is left to startTime.
	/// </summary>
	public void kill(){
		NumberLifes = PlayerPrefs.GetInt("Lifes");

		if (NumberLifes > 0) {

			NumberLifes--;
			PlayerPrefs.SetInt ("Lifes", NumberLifes);
			for (int i = 0; i < Lifers.Length; i++) {
				Lifers[i].GetComponent<ReadLifes> ().setLifes ();
			}
			if (btnBuyLives != null) {
				btnBuyLives.gameObject.GetComponent<Button> ().interactable = true;
				var tempcolor = btnBuyLives.gameObject.transform.GetChild (0).GetComponent<Text> ();
				tempcolor.color = new Color (tempcolor.color.r, tempcolor.color.g, tempcolor.color.b,1f);

			}
			if (btnWatchVideo != null) {
				btnWatchVideo.gameObject.GetComponent<Button> ().interactable = true;
			
			}


		} 


	}
	/// <summary>
	/// Starts a full 1800-second countdown unless one is already running.
	/// </summary>
	public void startTime(){
		NumberLifes = PlayerPrefs.GetInt("Lifes");

		int unlimited = PlayerPrefs.GetInt ("Unlimited");
		if(!routineRunning) {	StartCoroutine (Timer(tiempoVida));}
	}

	/// <summary>
	/// Lives earned while away are the seconds since the saved pause, plus the part of the
	/// countdown already used before it, divided by 1800. Example: 600 seconds left at the pause
	/// and 700 seconds away give (700 + 1200) / 1800 = 1. A negative result gives 0, and an
	/// unparsable stored value is treated as 0.
	/// </summary>
	private int livesInPause (){	
		long time1 = System.DateTime.Now.Ticks;
		// A TimeSpan built from DateTime.Now ticks gives local wall-clock seconds since year 1,
		// the same scale that is saved on pause.
		TimeSpan timeSpan1 = new TimeSpan(time1);
		string temp = PlayerPrefs.GetString("segundospause","0");
		double secondstemp;
		double secondspause1 = 0;
		if(double.TryParse(temp,out secondstemp)){
			secondspause1 = double.Parse(temp);

		}
		int secondsBeforeCount = PlayerPrefs.GetInt("segundosReloj");
		int segundosACorrer1 = ((int)(timeSpan1.TotalSeconds-secondspause1)  + (tiempoVida-secondsBeforeCount))/tiempoVida;
        
		if (segundosACorrer1 > 0) {
			return segundosACorrer1;
		}
		return 0;
	}

	/// <summary>
	/// When focus is lost, stops the countdown and saves the wall-clock second and the remaining
	/// countdown. When focus returns, adds the lives earned while away to storage, then either
	/// shows the full state or restarts the countdown with the time left in the current life.
	/// </summary>
	void OnApplicationFocus( bool pauseStatus )
	{
		Debug.Log("切屏"+pauseStatus);

		if (pauseStatus == true) 
		{
			if(GameObject.FindGameObjectWithTag("rechargebnt")!=null){

				btnBuyLives = GameObject.FindGameObjectWithTag ("rechargebnt").GetComponent<Button> ();
			}
			if (GameObject.FindGameObjectWithTag ("videobtn") != null) {



				btnWatchVideo = GameObject.FindGameObjectWithTag ("videobtn").GetComponent<Button> ();

			}

			int unlimited = PlayerPrefs.GetInt ("Unlimited");
			long time1 = System.DateTime.Now.Ticks;
			TimeSpan timeSpan1 = new TimeSpan(time1);
			string temp = PlayerPrefs.GetString("segundospause","0");
			double secondstemp;

			double secondspause1 = 0;
			if(double.TryParse(temp,out secondstemp)){
				secondspause1 = double.Parse(temp);

			}
			int secondsBeforeCount = PlayerPrefs.GetInt("segundosReloj");
			int tempsegundos1 = (int)(timeSpan1.TotalSeconds-secondspause1);
			// Same formula as livesInPause, kept here with tempsegundos1 for the remainder below.
			int segundosACorrer1 = (tempsegundos1 + (tiempoVida-secondsBeforeCount))/tiempoVida;
			if(segundosACorrer1<0){
				segundosACorrer1 = 0;
			}
			int bono = 0;
			int vidas = PlayerPrefs.GetInt("Lifes") + segundosACorrer1;
			PlayerPrefs.SetInt ("Lifes",vidas);
			for (int i = 0; i < Lifers.Length; i++) {
				Lifers [i].GetComponent<ReadLifes> ().setLifes ();
			}

			// bono becomes the seconds left in the life now in progress. Within one period but
			// past the saved countdown: 1800 - (700 - 600) = 1700. Still inside the saved
			// countdown: 600 - 100 = 500.
			if (tempsegundos1 <= tiempoVida) {
				if (tempsegundos1 > secondsBeforeCount) {

					bono = (tiempoVida - (tempsegundos1 - secondsBeforeCount)); 
				} else {
					bono = (secondsBeforeCount - tempsegundos1); 

					if (bono < 0) {
						bono = bono * -1;
					}
				}
			} else {
				// Longer absences use the remainder of the used time: 4000 seconds away with 600
				// saved gives (4000 + 1200) % 1800 = 1600, so bono = 200, with 2 lives earned.
				bono = tiempoVida - ((tempsegundos1 + (tiempoVida - secondsBeforeCount)) % tiempoVida);
			}

			// After the addition, stored lives can be above 5; this branch sets them to numVidas
			// and also ends unlimited mode.
			if (vidas >= numVidas) {

				DataBase db = new DataBase ();
				for (int j = 0; j < Timers.Length; j++) {
					Timers [j].transform.GetChild (0).GetComponent<Text> ().text = GameControll.instance.dataBase.getInGameText("Full_b");
					if (btnBuyLives != null) {
						btnBuyLives.gameObject.GetComponent<Button> ().interactable = false;
						var tempcolor = btnBuyLives.gameObject.transform.GetChild (0).GetComponent<Text> ();
						tempcolor.color = new Color (tempcolor.color.r, tempcolor.color.g, tempcolor.color.b, 0.5f);
					}
					if (btnWatchVideo != null) {
						var tempcolor = btnWatchVideo.gameObject.transform.GetChild (0).GetComponent<Text> ();
						tempcolor.color = new Color (tempcolor.color.r, tempcolor.color.g, tempcolor.color.b, 0.5f);

					}
				}
				PlayerPrefs.SetInt ("Lifes", numVidas);
				PlayerPrefs.SetInt ("Unlimited", 0);
				for (int i = 0; i < Lifers.Length; i++) {

					Lifers [i].GetComponent<ReadLifes> ().setLifes ();
				}

			} else {
				// When bono is 0, no countdown is restarted here.
				if (bono > 0) {
					if (btnBuyLives != null) {
						btnBuyLives.gameObject.GetComponent<Button> ().interactable = true;
						var tempcolor = btnBuyLives.gameObject.transform.GetChild (0).GetComponent<Text> ();
						tempcolor.color = new Color (tempcolor.color.r, tempcolor.color.g, tempcolor.color.b, 1f);
					}
					if (btnWatchVideo != null) {
						btnWatchVideo.gameObject.GetComponent<Button> ().interactable = true;
						var tempcolor = btnWatchVideo.gameObject.transform.GetChild (0).GetComponent<Text> ();
						tempcolor.color = new Color (tempcolor.color.r, tempcolor.color.g, tempcolor.color.b, 1f);

					}
					StopAllCoroutines();
					StartCoroutine (Timer (bono));

				} 

			}

		} else {


			// Losing focus stops the countdown; the elapsed time is credited when focus returns.
			StopAllCoroutines();
			routineRunning = false;
			long time= System.DateTime.Now.Ticks;
			TimeSpan timeSpan = new TimeSpan(time);
			secondsBeforePause = (double)timeSpan.TotalSeconds;
			// PlayerPrefs has no double setter, so the seconds are saved as text and read back
			// with double.TryParse.
			PlayerPrefs.SetString("segundospause",timeSpan.TotalSeconds+"");
			PlayerPrefs.SetInt("segundosReloj",contSegundos);
		}

	}
	/// <summary>
	/// Saves the same snapshot as losing focus but does not stop the countdown.
	/// </summary>
	void OnApplicationPause(bool pause){
		if(pause){//在程序暂停后记录下时间和当前秒数
			long time= System.DateTime.Now.Ticks;
			TimeSpan timeSpan = new TimeSpan(time);
			if (!PlayerPrefs.HasKey ("segundospause")) {
				PlayerPrefs.SetString("segundospause","0");
			}
			PlayerPrefs.SetString("segundospause",timeSpan.TotalSeconds + "");

			if (!PlayerPrefs.HasKey ("segundosReloj")) {
				PlayerPrefs.SetString("segundosReloj","0");
			}
			PlayerPrefs.SetInt("segundosReloj",contSegundos);
			Debug.Log("segundosReloj   "+contSegundos + "  segundospause "+ timeSpan.TotalSeconds);
		}else{
			Debug.Log ("取消暂停");
		}
	}

	/// <summary>
	/// Seconds left in the current countdown; UnlimitedLivesActive compares against this value.
	/// </summary>
	public int getActualSeconds(){
		return cont;

	}
	/// <summary>
	/// Saves the snapshot on quit so the next focus gain can credit the time away.
	/// </summary>
	void OnApplicationQuit(){

		long time= System.DateTime.Now.Ticks;
		TimeSpan timeSpan = new TimeSpan(time);
		if (!PlayerPrefs.HasKey ("segundospause")) {
			PlayerPrefs.SetString ("segundospause", "0");
		}
		PlayerPrefs.SetString("segundospause",timeSpan.TotalSeconds + "");

		if (!PlayerPrefs.HasKey ("segundosReloj")) {
			PlayerPrefs.SetString("segundosReloj","0");
		}
		PlayerPrefs.SetInt("segundosReloj",contSegundos);
		Debug.Log("segundosReloj   "+contSegundos + "  segundospause "+ timeSpan.TotalSeconds);
	}
	/// <summary>
	/// Below 5, adds one life and keeps the video button usable; otherwise sets lives to 5 and
	/// disables that button. On reaching numVidas, stops the countdown and shows the full state;
	/// below it, the running countdown continues unchanged.
	/// </summary>
	public void GiveALife(){
		int ActualLifes = PlayerPrefs.GetInt ("Lifes");

		if (PlayerPrefs.GetInt ("Lifes") < 5) {
			
			PlayerPrefs.SetInt ("Lifes", ActualLifes + 1);
			Debug.Log("血量加1");
			if (btnWatchVideo != null) {
				btnWatchVideo.gameObject.GetComponent<Button> ().interactable = true;
			}

		} else {

			PlayerPrefs.SetInt ("Lifes", 5);
			if(btnWatchVideo!=null){
				btnWatchVideo.gameObject.GetComponent<Button> ().interactable = false;

			}
		}
		for (int i = 0; i < Lifers.Length; i++) {
			Lifers[i].GetComponent<ReadLifes> ().setLifes ();
		}
		if (PlayerPrefs.GetInt ("Lifes") == numVidas) {
			StopAllCoroutines();
			DataBase db = new DataBase ();
			for (int j = 0; j < Timers.Length; j++) {

				Timers [j].transform.GetChild (0).GetComponent<Text> ().text = GameControll.instance.dataBase.getInGameText("Full_b");
				if (btnBuyLives != null) {
					btnBuyLives.gameObject.GetComponent<Button> ().interactable = false;
					var tempcolor = btnBuyLives.gameObject.transform.GetChild (0).GetComponent<Text> ();
					tempcolor.color = new Color (tempcolor.color.r, tempcolor.color.g, tempcolor.color.b, 0.5f);
				}
				if (btnWatchVideo != null) {
					var tempcolor = btnWatchVideo.gameObject.transform.GetChild (0).GetComponent<Text> ();
					tempcolor.color = new Color (tempcolor.color.r, tempcolor.color.g, tempcolor.color.b, 0.5f);

				}
			}
			routineRunning = false;


		}


	}
	/// <summary>
	/// Sets lives to 5, so the full-state branch below always runs.
	/// </summary>
	public void GiveASet(){
		int ActualLifes = PlayerPrefs.GetInt ("Lifes");

		PlayerPrefs.SetInt ("Lifes", 5);
		for (int i = 0; i < Lifers.Length; i++) {
			Lifers[i].GetComponent<ReadLifes> ().setLifes ();
		}
		if (PlayerPrefs.GetInt ("Lifes") == numVidas) {
			StopAllCoroutines();
			DataBase db = new DataBase ();
			for (int j = 0; j < Timers.Length; j++) {

				Timers [j].transform.GetChild (0).GetComponent<Text> ().text = GameControll.instance.dataBase.getInGameText("Full_b");
				if (btnBuyLives != null) {
					btnBuyLives.gameObject.GetComponent<Button> ().interactable = false;
					var tempcolor = btnBuyLives.gameObject.transform.GetChild (0).GetComponent<Text> ();
					tempcolor.color = new Color (tempcolor.color.r, tempcolor.color.g, tempcolor.color.b, 0.5f);
				}
				if (btnWatchVideo != null) {
					var tempcolor = btnWatchVideo.gameObject.transform.GetChild (0).GetComponent<Text> ();
					tempcolor.color = new Color (tempcolor.color.r, tempcolor.color.g, tempcolor.color.b, 0.5f);

				}
			}
			routineRunning = false;

		}
	}
	/// <summary>
	/// Writes 0 to the "UnlimitedLifes" key without changing stored lives and refreshes the
	/// displays. It applies the full state only when lives already equal 5, and in that case leaves
	/// the video button interactable.
	/// </summary>
	public void GiveASet(int life){
		PlayerPrefs.SetInt("UnlimitedLifes",0);
		for (int i = 0; i < Lifers.Length; i++) {
			Lifers[i].GetComponent<ReadLifes> ().setLifes ();
		}

		if (PlayerPrefs.GetInt ("Lifes") == numVidas) {
			StopAllCoroutines();
			DataBase db = new DataBase ();
			for (int j = 0; j < Timers.Length; j++) {

				Timers [j].transform.GetChild (0).GetComponent<Text> ().text = GameControll.instance.dataBase.getInGameText("Full_b");
				if (btnBuyLives != null) {
					btnBuyLives.gameObject.GetComponent<Button> ().interactable = false;
					var tempcolor = btnBuyLives.gameObject.transform.GetChild (0).GetComponent<Text> ();
					tempcolor.color = new Color (tempcolor.color.r, tempcolor.color.g, tempcolor.color.b, 0.5f);
				}
				if (btnWatchVideo != null) {
					btnWatchVideo.gameObject.GetComponent<Button> ().interactable = true;

					var tempcolor = btnWatchVideo.gameObject.transform.GetChild (0).GetComponent<Text> ();
					tempcolor.color = new Color (tempcolor.color.r, tempcolor.color.g, tempcolor.color.b, 0.5f);

				}
			}
			routineRunning = false;

		}
	}

	/// <summary>
	/// Each pass decrements cont before drawing, so a call with 1800 first shows 29:59 and then
	/// waits one second. At zero it adds one life (capped at 5), refreshes the displays and either
	/// chains a fresh 1800-second Timer or, at numVidas, ends unlimited mode and shows the full
	/// state.
	/// </summary>
	IEnumerator Timer(int timeSeconds){
		routineRunning = true;
		timesRepeat = numVidas-PlayerPrefs.GetInt("Lifes");
		bool exito = false;
		cont = timeSeconds;
		while (exito == false) {			

			cont = cont - 1;

			contSegundos = cont;

			TimeSpan time = TimeSpan.FromSeconds(cont);
			string hours = time.Hours.ToString();
			string minutes = time.Minutes.ToString();
			string seconds = time.Seconds.ToString();
			// Single digits get a leading zero, so 5 minutes 7 seconds becomes 05:07.
			if(Convert.ToInt32(seconds) < 10)
			{
				seconds = "0"+seconds;
			}
			if(Convert.ToInt32(minutes) < 10)
			{
				minutes = "0"+minutes;
			}
			if(Convert.ToInt32(hours) < 10)
			{
				hours = "0"+hours;
			}


			// Unlimited mode shows hours; the normal format drops them, which is enough for an
			// 1800-second countdown.
			if(PlayerPrefs.GetInt("Unlimited")==1){
				for (int i = 0; i < Timers.Length; i++) {
					Timers[i].transform.GetChild(0).GetComponent<Text> ().text = hours+":"+minutes+":"+seconds;
				}
			}else{
				for (int i = 0; i < Timers.Length; i++) {

					Timers[i].transform.GetChild(0).GetComponent<Text> ().text = minutes+":"+seconds;
				}
			}
			if (cont == 0) {

				exito = true;
				int bono = 1;
				int vidas = PlayerPrefs.GetInt("Lifes");
				if (PlayerPrefs.GetInt ("Lifes") < 5) {


					PlayerPrefs.SetInt ("Lifes", vidas+bono);

				} else {

					PlayerPrefs.SetInt ("Lifes", 5);
				}
				for (int i = 0; i < Lifers.Length; i++) {
					Lifers[i].GetComponent<ReadLifes> ().setLifes ();	
				}
				if (PlayerPrefs.GetInt ("Lifes") != numVidas) {
					// The new Timer runs as its own coroutine; this one exits after its last
					// one-second wait because exito is set.
					StartCoroutine (Timer(tiempoVida));
				} else {
					DataBase db = new DataBase ();

					if (PlayerPrefs.GetInt ("Unlimited") == 1) {
						PlayerPrefs.SetInt ("Unlimited", 0);
						for (int i = 0; i < Lifers.Length; i++) {

							ReadLifes b = Lifers [i].GetComponent<ReadLifes>();
							b.UnlimitedImage.SetActive (false);
							b.lifes.gameObject.SetActive (true);
						}
					}
					for (int i = 0; i < Timers.Length; i++) {
						Timers [i].transform.GetChild (0).GetComponent<Text> ().text = GameControll.instance.dataBase.getInGameText("Full_b");
						if (btnBuyLives != null) {
							btnBuyLives.gameObject.GetComponent<Button> ().interactable = false;
							var tempcolor = btnBuyLives.gameObject.transform.GetChild (0).GetComponent<Text> ();
							tempcolor.color = new Color (tempcolor.color.r, tempcolor.color.g, tempcolor.color.b, 0.5f);
						}
						if (btnWatchVideo != null) {
							btnWatchVideo.gameObject.GetComponent<Button> ().interactable = true;
							var tempcolor = btnWatchVideo.gameObject.transform.GetChild (0).GetComponent<Text> ();
							tempcolor.color = new Color (tempcolor.color.r, tempcolor.color.g, tempcolor.color.b, 0.5f);

						}
					}
					// Clearing the flag in the full state lets startTime begin a new countdown
					// later.
					routineRunning = false;

				}
			}


			yield return new WaitForSeconds(1);
		}


	}
}
