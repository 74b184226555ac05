using UnityEngine;

// Aviso del album de gatos: se enciende cuando algun gato tiene una notificacion pendiente.
public class AlbumNotificationsController : MonoBehaviour
{
	public GameObject notificationIcon;

	public void checkNotifications()
	{
		bool pending = false;

		for (int i = 0; i < GameControll.instance.Cats.Length; i++)
		{
			if (GameControll.instance.Cats[i].notificationStatus == 1)
				pending = true;
		}

		notificationIcon.SetActive(pending);
	}
}
