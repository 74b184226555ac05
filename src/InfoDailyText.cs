using UnityEngine;
using UnityEngine.UI;

// Ventana de informacion del premio diario: las medallas ya ganadas van a color, las demas en gris.
public class InfoDailyText : MonoBehaviour
{
	[Header("Medallas de cada nivel")]
	public Image[] Medals;

	public void SetUpMedalsColors()
	{
		for (int i = 0; i < Medals.Length; i++)
		{
			if (i < PlayerPrefs.GetInt("DailyLevel"))
				Medals[i].color = Color.white;
			else
				Medals[i].color = new Color32(146, 146, 146, 255);
		}
	}
}
