/*
 * Lowers the stored life count and restarts the life timer on the LifesDirector object.
 */
using UnityEngine;
using UnityEngine.UI;

public class Kill : MonoBehaviour {

    private int NumberLifes;
    public Text lifes;
    private int timescounter;
    public GameObject killer;

    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}


    public void killLife() {
        // Lifes is read fresh from PlayerPrefs on each call. At zero nothing is saved or shown, so
        // the count never goes below 0.
        NumberLifes = PlayerPrefs.GetInt("Lifes");
        if (NumberLifes > 0) {
            NumberLifes--;
            PlayerPrefs.SetInt("Lifes", NumberLifes);
            if (lifes != null) {
                lifes.text = NumberLifes + "";
            }
        }
    }

    public void startKill() {
        killer = GameObject.Find("LifesDirector");
        Debug.Log("killer的名字" + killer.name);
        // kill runs before startTime on the same TakeTime component.
        killer.gameObject.GetComponent<TakeTime>().kill();
        killer.gameObject.GetComponent<TakeTime>().startTime();
    }




}
