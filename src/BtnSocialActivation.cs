using UnityEngine;

// Boton social de la tienda de vidas (pedir vidas a los amigos): solo se enciende con conexion a internet.
public class BtnSocialActivation : MonoBehaviour
{
	public GameObject socialButton;

	public void checkConnection()
	{
		socialButton.SetActive(InternetClass.hasConnection());
	}
}
