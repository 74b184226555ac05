using UnityEngine;

// Menu de pestañas de la tienda: pone delante la ventana de la tienda de vidas.
public class ChangeOrder : MonoBehaviour
{
	public Transform windowStoreLifes;

	public void openWindowStoreLifes()
	{
		windowStoreLifes.SetAsLastSibling();
	}
}
