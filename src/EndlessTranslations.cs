/*
 * On start, fills the power-ups label and the button label with text looked up from the game
 * controller's database.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;



public class EndlessTranslations : MonoBehaviour
{


	public Text PowerUpsText;
	public Text buttonText;

	private void Start()
	{

		PowerUpsText.text = GameControll.instance.dataBase.getGUI_Text("iniciar");
		buttonText.text = GameControll.instance.dataBase.getGUI_Text("jugar");

	}






}
