using UnityEngine;
using UnityEngine.UI;

// Contador de vidas (objetos con tag "Lifes"): el LifesDirector (TakeTime) lo refresca con setLifes y
// cambia entre el numero y la imagen de vidas ilimitadas.
public class ReadLifes : MonoBehaviour
{
	public GameObject UnlimitedImage;
	public Text lifes;

	void Start()
	{
		setLifes();
	}

	public void setLifes()
	{
		lifes.text = "" + PlayerPrefs.GetInt("Lifes");
	}
}
