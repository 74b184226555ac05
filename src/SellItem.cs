/*
 * Buys one unit of a named power. The coin balance is read from PlayerPrefs, and if it covers the
 * price the balance goes down, the owned count goes up and is saved through SQLiteQueriesClass,
 * and the labels and a message object are updated.
 */
using UnityEngine;
using UnityEngine.UI;

public class SellItem : MonoBehaviour { 
	public int price = 1;
	public string powerName = "";

	private int counter;
	private int totalCoins;
	public Text coins;
	public Text counterItem;
	public GameObject mensaje;
	// Use this for initialization




	void Start () 
	{
		// Loads the stored count so that a purchase adds to what is already owned.
		counter = SQLiteQueriesClass.getPower (powerName);
	}


	public void buyItem () 
	{
		totalCoins = PlayerPrefs.GetInt ("totalcoins");

		// An equal balance is enough, so 5 coins with a price of 5 leaves 0. Otherwise nothing
		// changes and no message is shown.
		if (totalCoins >= price) 
		{
			totalCoins -= price;
			counter++;
			PlayerPrefs.SetInt ("totalcoins",  totalCoins);
			SQLiteQueriesClass.insertPower (counter,powerName);
			coins.text = "" + totalCoins;
			string name = "";
			// Maps the power key to its displayed label. A key not listed here leaves the label
			// empty before the count.
			switch(powerName)
			{
			case "Freeze":
				name = "Congelar";
				break;

			case "Slow":
				name = "Ralentizar";
				break;

			case "Destroy":
				name = "Empujar";
				break;
			case "Comodin":
				name = "Encadenar";
				break;

			case "Reverse":
				name = "Invertir";
				break;

			case "Swap":
				name = "Reemplazar";
				break;
			}
			counterItem.text = name +": " + counter;

			mensaje.SetActive (true);
		}
	}

	void Update () 
	{
	}
}
