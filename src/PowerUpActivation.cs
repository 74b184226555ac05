/*
 * Drives the pre-level power-up panel for arrows, bombs and boxes, reading stock counts and active
 * flags from PlayerPrefs. Start chooses, per item, either a buy button with a count label or a
 * timer button fed by ItemsByTime, and it is rerun by checkActivations and on regaining focus. The
 * Activar methods toggle an item between selected and not, writing the matching "...PowerActive"
 * flag and adjusting only the shown label, while disablePower resets every flag that is set. When
 * an item has neither stock nor time left, they fill and open the mini store, as the Comprar
 * methods do.
 */
using UnityEngine;
using UnityEngine.UI;

public class PowerUpActivation : MonoBehaviour
{
	public Button btnFlechas, btnBombas, btnCajas;
	public Text textArrow, textBox, textBomb;

	public WindowAnimation store;
	public Text costPower, costPower2;
	public Image itemPower;

	public GameObject palomitaFlechas, palomitaBomba, palomitaCajas;

	public Sprite arrowSpritePowers, bombSpriteMoves, boxSpriteShield;

	/// <summary>
	/// Per-item toggle state: 1 means not selected in this panel and 0 means selected; each Activar
	/// method flips its own value.
	/// </summary>
	private int selectedArrow = 1, selectedBomb = 1, selectedBox = 1;

	public Text tittle, descripcion;
    public Text textBuy1, textBuy2;

	public GameObject btnBuyMoves, btnTimerMoves;
	public GameObject btnBuyShield, btnTimerShield;
	public GameObject btnBuyBomb, btnTimerBomb;

    //Para ver si el usuario tiene un item a timepo en su inventario muestra el botón que muestra el tiempo, si no muestra el botón de comprar powerup
	void Start()
	{

        // An item with time left in ItemsByTime shows its timer button, started with the remaining
        // time, instead of a count label, so that item's label is not written on this pass.
        if (!ItemsByTime.isItemAvailable("NumberArrowPowers"))
        {
            btnBuyBomb.SetActive(true);
            btnTimerBomb.SetActive(false);

            textArrow.text = "" + PlayerPrefs.GetInt("NumberArrowPowers");

            //Cambio realizado para que imprima bien el número de powerups en el tutorial
            if (PlayerPrefs.GetInt("TutorialBoost") == 1)
            {
                if (PlayerPrefs.GetInt("NumberArrowPowers") == 0)
                {
                    textArrow.text = "0";
                }
                else
                {
                    textArrow.text = "" + (PlayerPrefs.GetInt("NumberArrowPowers") - 1);
                }

            }
            else
            {
                textArrow.text = "" + PlayerPrefs.GetInt("NumberArrowPowers");
            }
        }
        else
        {
            btnBuyBomb.SetActive(false);
            btnTimerBomb.SetActive(true);
            btnTimerBomb.GetComponent<TimerPowerUp>().setName("NumberArrowPowers");
            btnTimerBomb.GetComponent<TimerPowerUp>().runTimer(ItemsByTime.getRamainingTimeForItem("NumberArrowPowers"));
        }
        // The moves button pair is optional in the scene; when btnBuyMoves is unassigned, the
        // whole bomb row is skipped.
        if (btnBuyMoves != null)
        {
            if (!ItemsByTime.isItemAvailable("NumberBombsPowers"))
            {
                btnBuyMoves.SetActive(true);
                btnTimerMoves.SetActive(false);
                textBomb.text = "" + PlayerPrefs.GetInt("NumberBombsPowers");
            }
            else
            {
                btnBuyMoves.SetActive(false);
                btnTimerMoves.SetActive(true);
                btnTimerMoves.GetComponent<TimerPowerUp>().setName("NumberBombsPowers");
                btnTimerMoves.GetComponent<TimerPowerUp>().runTimer(ItemsByTime.getRamainingTimeForItem("NumberBombsPowers"));
            }

        }

        if (!ItemsByTime.isItemAvailable("NumberBoxesPowers"))
        {
            btnBuyShield.SetActive(true);
            btnTimerShield.SetActive(false);
            textBox.text = "" + PlayerPrefs.GetInt("NumberBoxesPowers");

        }
        else
        {
            btnBuyShield.SetActive(false);
            btnTimerShield.SetActive(true);
            btnTimerShield.GetComponent<TimerPowerUp>().setName("NumberBoxesPowers");
            btnTimerShield.GetComponent<TimerPowerUp>().runTimer(ItemsByTime.getRamainingTimeForItem("NumberBoxesPowers"));
        }

        textBuy1.text = GameControll.instance.dataBase.getGUI_Text("comprar") + " 1";
        textBuy2.text = GameControll.instance.dataBase.getGUI_Text("comprar") + " 3";
        
		// In the tutorial the arrow check mark starts visible.
		if (PlayerPrefs.GetInt("TutorialBoost")==1)
        {
            palomitaFlechas.SetActive(true);
        }
	}
    //Código implementado para que en el tutorial imprimiera bien el número de powerups disponibles
    public void loadItems()
    {
        if (PlayerPrefs.GetInt("TutorialBoost") == 1)
        {
            if (PlayerPrefs.GetInt("NumberArrowPowers") == 0)
            {
                textArrow.text = "0";
            }
            else
            {
                textArrow.text = "" + (PlayerPrefs.GetInt("NumberArrowPowers") - 1);
            }

        }
        else
        {
            textArrow.text = "" + PlayerPrefs.GetInt("NumberArrowPowers");
        }
        textBox.text = "" + PlayerPrefs.GetInt("NumberBoxesPowers");
        textBomb.text = "" + PlayerPrefs.GetInt("NumberBombsPowers");
        
	}
	

	void Update()
	{
	}

	/// <summary>
	/// Reruns the whole Start setup so that buttons, timers and labels match the current inventory.
	/// </summary>
	public void checkActivations(){
		Start ();
	}

	/// <summary>
	/// The flag is true when the application gains focus. Then, if any timed item is active, Start
	/// runs again so each timer restarts from the time ItemsByTime now reports.
	/// </summary>
	private void OnApplicationFocus(bool pauseStatus)
	{
		if (pauseStatus == true)
		{
			if (ItemsByTime.isItemAvailable("NumberBombsPowers") || ItemsByTime.isItemAvailable("NumberBoxesPowers") || ItemsByTime.isItemAvailable("NumberArrowPowers"))
			{
				Start();
			}
		}
	}

	/// <summary>
	/// When there is stock or a timed arrow item, the first call sets ArrowPowerActive to 1, lowers
	/// the label by one and shows the check mark; the next call reverses all three. With no stock
	/// and no timer it opens the mini store instead and leaves the toggle unchanged. The stored
	/// count in PlayerPrefs is never changed here.
	/// </summary>
	public void ActivarPowerArrow()
	{
		int numberArrowPowers = PlayerPrefs.GetInt("NumberArrowPowers");

		if (selectedArrow == 1)
		{
			if (numberArrowPowers > 0 || ItemsByTime.isItemAvailable("NumberArrowPowers"))
			{
				PlayerPrefs.SetInt("ArrowPowerActive", 1);

				if (!ItemsByTime.isItemAvailable("NumberArrowPowers"))
				{
					// The label is parsed back as a number, so it must hold plain digits.
					textArrow.text = "" + (int.Parse(textArrow.text) - 1);
				}

				palomitaFlechas.SetActive(true);
				selectedArrow = 0;

			}
			else
			{
				itemPower.sprite = arrowSpritePowers;
				costPower.text = "" + 30;
				costPower2.text= "" + 70;
				// power tells BuyMiniStore which item is on sale: 1 here, 3 for boxes and 2 for
				// bombs. Both prices are also shown in costPower and costPower2.
				store.GetComponent<BuyMiniStore>().cost1 = 30;

				store.GetComponent<BuyMiniStore>().cost2 = 70;
				store.GetComponent<BuyMiniStore>().power = 1;
				tittle.text = GameControll.instance.dataBase.getInGameText("r_bombsArrows");
				descripcion.text = GameControll.instance.dataBase.getInGameText("c_bombsArrow");
				store.gameObject.SetActive(true);

				store.ShowWindow();
			}
		}
		else
		{
			// Deselecting gives back the label point taken when the item was selected.
			PlayerPrefs.SetInt("ArrowPowerActive", 0);

			if (!ItemsByTime.isItemAvailable("NumberArrowPowers"))
			{
				textArrow.text = "" + (int.Parse(textArrow.text) + 1);
			}
			
			palomitaFlechas.SetActive(false);
			selectedArrow = 1;
		}
	}

	/// <summary>
	/// Same toggle as ActivarPowerArrow, on BoxPowerActive, the box label and its check mark,
	/// opening the store for item 3.
	/// </summary>
	public void ActivarPowerBox()
	{
		int numberBoxesPowers = PlayerPrefs.GetInt("NumberBoxesPowers");

		if (selectedBox == 1)
		{
			if (numberBoxesPowers > 0 || ItemsByTime.isItemAvailable("NumberBoxesPowers"))
			{
				PlayerPrefs.SetInt("BoxPowerActive", 1);

				if (!ItemsByTime.isItemAvailable("NumberBoxesPowers"))
				{
					textBox.text = "" + (int.Parse(textBox.text) - 1);
				}

				palomitaCajas.SetActive(true);
				selectedBox = 0;
			}
			else
			{
				itemPower.sprite = boxSpriteShield;
				costPower.text = "" + 30;
				costPower2.text = "" + 70;
				store.GetComponent<BuyMiniStore>().cost1 = 30;
				store.GetComponent<BuyMiniStore>().cost2 = 70;
				store.GetComponent<BuyMiniStore>().power = 3;

				tittle.text = GameControll.instance.dataBase.getInGameText("r_shield");
				descripcion.text = GameControll.instance.dataBase.getInGameText("c_shield");
				store.gameObject.SetActive(true);

				store.ShowWindow();
			}
		}
		else
		{
			PlayerPrefs.SetInt("BoxPowerActive", 0);

			if (!ItemsByTime.isItemAvailable("NumberBoxesPowers"))
			{
				textBox.text = "" + (int.Parse(textBox.text) + 1);
			}

			palomitaCajas.SetActive(false);
			selectedBox = 1;
		}
	}

	/// <summary>
	/// Same toggle for bombs on BombPowerActive; textBomb is null-checked because the bomb row may
	/// be absent from the scene.
	/// </summary>
	public void ActivarPowerBomb()
	{
		int numberBombsPowers = PlayerPrefs.GetInt("NumberBombsPowers");
		
		if (selectedBomb == 1)
		{
			if (numberBombsPowers > 0 || ItemsByTime.isItemAvailable("NumberBombsPowers"))
			{
				PlayerPrefs.SetInt("BombPowerActive", 1);
				
				if (!ItemsByTime.isItemAvailable("NumberBombsPowers") && textBomb != null)
				{
					textBomb.text = "" + (int.Parse(textBomb.text) - 1);
				}
				
				palomitaBomba.SetActive(true);
				selectedBomb = 0;
			}
			else
			{
				itemPower.sprite = bombSpriteMoves;
				costPower.text = "" + 30;
				costPower2.text = "" + 70;
				store.GetComponent<BuyMiniStore>().cost1 = 30;
				store.GetComponent<BuyMiniStore>().cost2 = 70;
				store.GetComponent<BuyMiniStore>().power = 2;

				tittle.text = GameControll.instance.dataBase.getInGameText("r_moves");
				descripcion.text = GameControll.instance.dataBase.getInGameText("c_moves");
				store.gameObject.SetActive(true);

				store.ShowWindow();
			}
		}
		else
		{
			PlayerPrefs.SetInt("BombPowerActive", 0);

            if (!ItemsByTime.isItemAvailable("NumberBombsPowers") && textBomb != null)
			{
				textBomb.text = "" + (int.Parse(textBomb.text) + 1);
			}
			
			palomitaBomba.SetActive(false);
			selectedBomb = 1;
        }
	}
	/// <summary>
	/// Resets by the stored flags rather than the local toggle state, so any item whose flag is 1
	/// is cleared whatever its toggle says. Each cleared item gets one added back to its label.
	/// </summary>
	public void disablePower()
	{
		if (PlayerPrefs.GetInt("ArrowPowerActive") == 1)
		{
			PlayerPrefs.SetInt("ArrowPowerActive", 0);
			textArrow.text = "" + (int.Parse(textArrow.text) + 1);
			palomitaFlechas.SetActive(false);
				
			selectedArrow = 1;
		}

		if (PlayerPrefs.GetInt("BoxPowerActive") == 1)
		{
			PlayerPrefs.SetInt("BoxPowerActive", 0);
			textBox.text = "" + (int.Parse(textBox.text) + 1);
			palomitaCajas.SetActive(false);
			
			selectedBox = 1;
		}

		if (PlayerPrefs.GetInt("BombPowerActive") == 1)
		{
			PlayerPrefs.SetInt("BombPowerActive", 0);

			if (textBomb != null)
			{
				textBomb.text = "" + (int.Parse(textBomb.text) + 1);
			}
			
			palomitaBomba.SetActive(false);
			selectedBomb = 1;
		}
	}


	/// <summary>
	/// Opens the mini store for arrows directly, with the same prices and texts that
	/// ActivarPowerArrow uses when stock is empty.
	/// </summary>
	public void ComprarArrow()
	{
		itemPower.sprite = arrowSpritePowers;
		costPower.text = "" + 30;
		costPower2.text = "" + 70;
		store.GetComponent<BuyMiniStore>().cost1 = 30;
		store.GetComponent<BuyMiniStore>().cost2 = 70;
		store.GetComponent<BuyMiniStore>().power = 1; ;

		tittle.text = GameControll.instance.dataBase.getInGameText("r_bombsArrows"); ;
		descripcion.text = GameControll.instance.dataBase.getInGameText("c_bombsArrow"); ;
		store.gameObject.SetActive(true);

		store.ShowWindow();
	}
	/// <summary>
	/// Store setup for bombs, item 2.
	/// </summary>
	public void ComprarBomba()
	{
		itemPower.sprite = bombSpriteMoves;
		costPower.text = "" + 30;
		costPower2.text = "" + 70;
		store.GetComponent<BuyMiniStore>().cost1 = 30;
		store.GetComponent<BuyMiniStore>().cost2 = 70;
		store.GetComponent<BuyMiniStore>().power = 2;

		tittle.text = GameControll.instance.dataBase.getInGameText("r_moves"); ;
		descripcion.text = GameControll.instance.dataBase.getInGameText("c_moves"); ;
		store.gameObject.SetActive(true);

		store.ShowWindow();
	}
	/// <summary>
	/// Store setup for boxes, item 3.
	/// </summary>
	public void ComprarCaja()
	{
		itemPower.sprite = boxSpriteShield;
		costPower.text = "" + 30;
		costPower2.text = "" + 70;

		store.GetComponent<BuyMiniStore>().cost1 = 30;
		store.GetComponent<BuyMiniStore>().cost2 = 70;
		store.GetComponent<BuyMiniStore>().power = 3;

		tittle.text = GameControll.instance.dataBase.getInGameText("r_shield"); ;
		descripcion.text = GameControll.instance.dataBase.getInGameText("c_shield"); ;
		store.gameObject.SetActive(true);

		store.ShowWindow();
	}


}
