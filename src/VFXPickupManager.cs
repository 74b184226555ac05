using System.Collections.Generic;
using UnityEngine;

// Ventana de los regalos recibidos (premio diario, frasco, video del gato): los muestra con DailyPrizes,
// uno en la ventana pequeña o varios en la grande, y al recogerlos avisa al GiftsManager.
public class VFXPickupManager : MonoBehaviour
{
	[Header("Ventana de los premios")]
	public DailyPrizes prizesWindow;

	[Header("Letrero de mejores premios")]
	public GameObject betterRewards;


	public void ActivateBetterRewards()
	{
		betterRewards.SetActive(true);
	}

	public void DeactivateBetterRewards()
	{
		betterRewards.SetActive(false);
	}

	public void ClaimGifts(List<GiftsManager.Gift> gifts)
	{
		if (gifts.Count == 1)
			prizesWindow.ShowSmallWindowPrizes(gifts[0]);
		else
			prizesWindow.ShowBigWindowPrizes(gifts);
	}

	// Boton de recoger
	public void PickUp()
	{
		prizesWindow.CloseWidow();
		gameObject.SetActive(false);
		GiftsManager.Instance.DidUserAlreadyClaimed = true;
		GiftsManager.Instance.DidUserAlreadyClaimedMapGift = true;
	}
}
