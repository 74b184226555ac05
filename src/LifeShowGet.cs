using UnityEngine;

// Boton (o ventana con tag "LifeWindow") que abre la tienda de vidas y enciende el boton del video que da una vida.
public class LifeShowGet : MonoBehaviour
{
	public WindowAnimation lifesWindow;
	public GameObject videoButton;

	public void ShowWindow()
	{
		lifesWindow.gameObject.SetActive(true);
		lifesWindow.ShowWindow();
	}

	public void activeVideoAd()
	{
		videoButton.SetActive(true);
	}
}
