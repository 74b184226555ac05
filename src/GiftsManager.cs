using System.Collections;
using System.Collections.Generic;
using UnityEngine;

// Reparte los regalos del mapa (premio diario, frasco de estrellas, video del gato): monedas, movimientos,
// power ups, boosters y poder ilimitado por un tiempo. Guarda cada cosa donde la lee el resto del juego:
// monedas en "totalcoins", boosters del nivel en "Number...Powers", power ups del nivel en "...PowerUp",
// el tiempo ilimitado con ItemsByTime y las vidas ilimitadas en el LifesDirector (TakeTime).
public class GiftsManager : MonoBehaviour
{
	public static GiftsManager Instance;

	public enum TypeOfPresent { Monedas, CincoMovimientos, Varita, TNT, Avion, Unicornio, FlechasBombas, Taladro, Escudo, VidasInfinitas }

	public class Gift
	{
		public int icon;
		public int quantity;
		public string desText;
		public TypeOfPresent type;
		public int boxIndex;
		public bool isItInfinite;

		public Gift(int icon, int quantity, string desText, TypeOfPresent type, int boxIndex, bool isItInfinite, int coinsIndex)
		{
			this.icon = icon;
			this.quantity = quantity;
			this.desText = desText;
			this.type = type;
			this.boxIndex = boxIndex;
			this.isItInfinite = isItInfinite;
		}
	}

	[Header("Reward Compoent")]
	public GameObject rewardObject;

	[Header("Reward Controller")]
	public VFXPickupManager rewardPickUp;

	[Header("Stack Window")]
	public ManagerWindow_v2 WindowMan;

	[Header("Particula de los objetos del mapa")]
	public GameObject particule;

	[HideInInspector]
	public bool DidUserAlreadyClaimed;
	[HideInInspector]
	public bool DidUserAlreadyClaimedMapGift;
	[HideInInspector]
	public List<Gift> GivenGifts;
	[HideInInspector]
	public int GiftIndexType;


	// Premios del frasco: uno por cada frasco lleno hasta el quinto, despues uno al azar
	TypeOfPresent[][] JarPresentsType = new TypeOfPresent[][] {
		new TypeOfPresent[] { TypeOfPresent.Monedas, TypeOfPresent.Varita, TypeOfPresent.FlechasBombas },
		new TypeOfPresent[] { TypeOfPresent.Monedas, TypeOfPresent.TNT, TypeOfPresent.CincoMovimientos },
		new TypeOfPresent[] { TypeOfPresent.Monedas, TypeOfPresent.Avion, TypeOfPresent.Escudo },
		new TypeOfPresent[] { TypeOfPresent.Monedas, TypeOfPresent.Unicornio, TypeOfPresent.FlechasBombas },
		new TypeOfPresent[] { TypeOfPresent.Monedas, TypeOfPresent.Taladro, TypeOfPresent.CincoMovimientos } };
	int[][] JarPriceType = new int[][] { new int[] { 10, 5, 2 }, new int[] { 10, 6, 1 }, new int[] { 10, 3, 0 }, new int[] { 10, 7, 2 }, new int[] { 10, 4, 1 } };
	int[][] JarPrizesQuantity = new int[][] { new int[] { 10, 1, 1 }, new int[] { 10, 1, 1 }, new int[] { 15, 1, 1 }, new int[] { 15, 1, 1 }, new int[] { 20, 1, 1 } };
	string[][] JarPrizesQuantityText = new string[][] { new string[] { "10", "x1", "x1" }, new string[] { "10", "x1", "x1" }, new string[] { "15", "x1", "x1" }, new string[] { "15", "x1", "x1" }, new string[] { "20", "x1", "x1" } };


	void Awake()
	{
		Instance = this;
	}


	public void GivePresent(TypeOfPresent type, int quantity)
	{
		string key = getKey(type);

		PlayerPrefs.SetInt(key, PlayerPrefs.GetInt(key) + quantity);
	}


	public void GiveUnlimitedPower(TypeOfPresent type, int seconds)
	{
		if (type == TypeOfPresent.VidasInfinitas)
		{
			TakeTime.instance.UnlimitedLivesActive(seconds);
		}
		else
		{
			ItemsByTime.registerTimeForItem(getKey(type), seconds);
		}
	}


	string getKey(TypeOfPresent type)
	{
		switch (type)
		{
			case TypeOfPresent.Monedas:
				return "totalcoins";
			case TypeOfPresent.CincoMovimientos:
				return "NumberBombsPowers";
			case TypeOfPresent.FlechasBombas:
				return "NumberArrowPowers";
			case TypeOfPresent.Escudo:
				return "NumberBoxesPowers";
			case TypeOfPresent.Varita:
				return "BlockPowerUp";
			case TypeOfPresent.Avion:
				return "RowPowerUp";
			case TypeOfPresent.Taladro:
				return "ColPowerUp";
			case TypeOfPresent.TNT:
				return "AreaPowerUp";
			case TypeOfPresent.Unicornio:
				return "ColorPowerUp";
			default:
				return "";
		}
	}


	public void GiveJarGifts(int jarIndex, bool isItRandom)
	{
		if (isItRandom)
			jarIndex = Random.Range(0, JarPresentsType.Length);

		List<Gift> JarGifts = new List<Gift>();

		for (int i = 0; i < JarPresentsType[jarIndex].Length; i++)
		{
			Gift gift = new Gift(JarPriceType[jarIndex][i], JarPrizesQuantity[jarIndex][i], JarPrizesQuantityText[jarIndex][i], JarPresentsType[jarIndex][i], 0, false, 0);
			GivePresent(gift.type, gift.quantity);
			JarGifts.Add(gift);
		}

		rewardObject.SetActive(true);
		rewardPickUp.DeactivateBetterRewards();
		rewardPickUp.ClaimGifts(JarGifts);
	}


	// Cuando el usuario recoge los regalos la pila de ventanas del mapa sigue con la siguiente
	public void setWindowToWait()
	{
		StartCoroutine(waitToShowNextWindow());
	}

	IEnumerator waitToShowNextWindow()
	{
		DidUserAlreadyClaimed = false;

		while (!DidUserAlreadyClaimed)
			yield return null;

		WindowMan.getWindowToShow();
	}


	public void SpawnParticule(Transform pivot)
	{
		Instantiate(particule, pivot.position, Quaternion.identity, pivot);
	}
}
