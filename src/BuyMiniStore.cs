using UnityEngine;

// Mini tienda de boosters de la ventana del nivel: PowerUpActivation le pone el precio de 1 (cost1) y de 3 (cost2)
// y el booster (power: 1 flechas, 2 bombas, 3 cajas); se paga con las monedas de "totalcoins".
public class BuyMiniStore : MonoBehaviour
{
	public int cost1;
	public int cost2;
	public int power;

	public PowerUpActivation powerUps;

	public void Comprar1()
	{
		Comprar(1, cost1);
	}

	public void Comprar3()
	{
		Comprar(3, cost2);
	}

	void Comprar(int cantidad, int costo)
	{
		int totalCoins = PlayerPrefs.GetInt("totalcoins");

		if (totalCoins >= costo)
		{
			string powerName = "NumberArrowPowers";
			if (power == 2)
				powerName = "NumberBombsPowers";
			else if (power == 3)
				powerName = "NumberBoxesPowers";

			PlayerPrefs.SetInt("totalcoins", totalCoins - costo);
			PlayerPrefs.SetInt(powerName, PlayerPrefs.GetInt(powerName) + cantidad);

			powerUps.loadItems();
			GetComponent<WindowAnimation>().HideWindow();
		}
	}
}
