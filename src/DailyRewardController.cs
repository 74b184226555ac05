/*
 * Runs a daily login reward: Start compares today's day of year with the last stored day in
 * PlayerPrefs to decide whether the window may show and whether the streak must reset, then picks
 * one of six nine-entry reward tables by the stored reward level and builds Gifts from it.
 * ShowDailyWindow spins the wheel, plays sounds, tweens the progress slider and unlocks boxes up
 * to the current progress through claimCheckUI. Claim collects the current box's gifts and
 * advances DailyLevelProgress, and GiveTheGift and present hand those gifts to GiftsManager.
 * Claiming the seventh box resets progress, raises DailyLevel and waits on GiftsManager before
 * showing the promotion. State is shared through PlayerPrefs keys, and Gifts is only filled by
 * Start, so Start has to run before a claim.
 */
using DG.Tweening;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using static GiftsManager;

public class DailyRewardController : MonoBehaviour
{

	[Header("DailyWindow Object")]
	public WindowAnimation DailyWindow;

	[Header("Level Slider")]
	public Slider LevelProgres;

	[Header("Componentes de imagenes")]
	public Image[] ImagesComponents;
	[Header("Panel Claim")]
	public GameObject[] ClaimPanel;
	[Header("Imagenes De Infinito")]
	public GameObject[] InfinityImages;
	[Header("Textos del dia")]
	public Text[] DayText;
	[Header("Textos de la cantidad")]
	public Text[] QuantityText;

	[Header("Level text in window")]
	public Text LevelTextinWindow;

	[Header("Boton de reclamar")]
	public GameObject ClaimButton;

	[Header("InfoWindow Object")]
	public WindowAnimation InfoWindow;

	[Header("Promoted Compoent")]
	public GameObject promotedComponent;

	[Header("Promoted Animation")]
	public PickupHeartAnimation promotedPickUp;


	[Header("Reward Compoent")]
	public GameObject rewardComponent;

	[Header("Reward Controller")]
	public VFXPickupManager rewardPickUp;


	[Header("Level progress text Compoent")]
	public Text LevelProgressText;

	[Header("Level Image Compoent")]
	public Image LevelImage;


	[Header("Level Medals Compoent")]
	public Sprite[] LevelMedals;


	[Header("Stack Window")]
	public ManagerWindow_v2 WindowMan;

	[Header("Imagenes de los premios")]
	public Sprite[] GiftsIcons;

	/// <summary>
	/// One lock overlay per box, indexed 0 to 6 by claimCheckUI, so it needs at least
	/// NumberOfUIElements entries.
	/// </summary>
	[Header("Level Medals Compoent")]
	public GameObject[] lockedObjects;

	[SerializeField]
	AlbumNotificationsController UINotifications;


	/// <summary>
	/// Maps each of the nine gifts to one of the seven boxes; gifts 6, 7 and 8 share box 6, so the
	/// last box hands out three gifts at once.
	/// </summary>
	int[] BoxesIndex = new int[] {0,1,2,3,4,5,6,6,6 };

	/// <summary>
	/// Each level's arrays are read in parallel by index in CreateGift, so every array of a level
	/// must keep nine entries in the same order.
	/// </summary>
	TypeOfPresent[] FirstPresentsType = new TypeOfPresent[] { TypeOfPresent.Monedas, TypeOfPresent.CincoMovimientos, TypeOfPresent.Monedas, TypeOfPresent.Varita, TypeOfPresent.TNT, TypeOfPresent.Avion, TypeOfPresent.Unicornio,TypeOfPresent.Monedas, TypeOfPresent.FlechasBombas};
	int[] FirstPriceType = new int[] { 9, 1, 9, 5, 6, 3, 7, 10, 2};
	/// <summary>
	/// PrizesQuantity is what GiftsManager receives, while the matching PrizesQuantityText entry is
	/// only the label; the two are kept in step by hand.
	/// </summary>
	int[] FirstPrizesQuantity = new int[] { 5, 28800, 5, 28800 ,28800 ,28800 ,1,10,1 };
	string[] FirstPrizesQuantityText = new string[] { "5", "x8", "5", "x8", "x8", "x8", "x1", "10","x1" };
	int[] FirstInfinityLifesDays = new int[] { 2 };
	/// <summary>
	/// A true flag gets a localized time unit appended to the label and makes present call
	/// GiveUnlimitedPower instead of GivePresent.
	/// </summary>
	bool[] FirstInfityFlags = new bool[] {false,true,false,true,true,true,false,false,false };
	int[] FirstCoinsIndexes = new int[] { 2,0,2,0,0,0,0,2,0 };


	TypeOfPresent[] SecondPresentsType = new TypeOfPresent[] { TypeOfPresent.Monedas, TypeOfPresent.FlechasBombas, TypeOfPresent.Monedas, TypeOfPresent.Taladro, TypeOfPresent.Escudo, TypeOfPresent.Monedas, TypeOfPresent.TNT,TypeOfPresent.Varita, TypeOfPresent.Monedas };
	int[] SecondPriceType = new int[] { 9, 2, 9, 4, 0,  9, 6 , 5,10};
	int[] SecondPrizesQuantity = new int[] { 5, 28800, 5, 28800, 28800,5,1,1,10 };
	string[] SecondPrizesQuantityText = new string[] { "5", "x8", "5", "x8", "x8", "5","x1","x1","10" };
	bool[] SecondInfityFlags = new bool[] { false, true, false, true, true,false,false,false,false };
	int[] SecontInfinityLifesDays = new int[] { 2 };
	int[] SecondCoinsIndexes = new int[] { 2, 0, 2, 0, 0, 2, 0, 0, 2  };

	TypeOfPresent[] ThirthPresentsType = new TypeOfPresent[] { TypeOfPresent.Monedas, TypeOfPresent.TNT, TypeOfPresent.FlechasBombas, TypeOfPresent.Unicornio, TypeOfPresent.Varita, TypeOfPresent.Monedas, TypeOfPresent.Taladro, TypeOfPresent.Monedas, TypeOfPresent.CincoMovimientos };
	int[] ThirthPriceType = new int[] { 9, 6, 2, 7, 5, 9, 4 ,10,1};
	int[] ThirthPrizesQuantity = new int[] { 5, 28800, 28800, 28800, 28800, 5,1,10,1 };
	string[] ThirthPrizesQuantityText = new string[] { "5", "x8", "x8", "x8", "x8", "5","x1","10","x1"};
	bool[] ThirthInfityFlags = new bool[] { false, true, true, true, true, false,false,false,false };
	int[] ThirdCoinsIndexes = new int[] { 2, 0, 0, 0, 0, 2 , 0 , 2 , 0 };


	TypeOfPresent[] ForthPresentsType = new TypeOfPresent[] { TypeOfPresent.Monedas, TypeOfPresent.TNT, TypeOfPresent.Monedas, TypeOfPresent.FlechasBombas, TypeOfPresent.Monedas, TypeOfPresent.CincoMovimientos, TypeOfPresent.TNT, TypeOfPresent.Avion, TypeOfPresent.Monedas };
	int[] ForthPriceType = new int[] { 9, 6, 9, 2, 9,  1, 6,  3, 9 };
	int[] ForthPrizesQuantity = new int[] { 5, 28800, 5, 28800,10,28800,1,1,10 };
	string[] ForthPrizesQuantityText = new string[] { "5", "x8", "5", "x8","10", "x8","x1","x1","10" };
	int[] ForthInfinityLifesDays = new int[] { 2 };
	bool[] ForthInfityFlags = new bool[] {false,true,false,true,false,true, false,false,false };
	int[] FourtCoinsIndexes = new int[] { 2, 0, 2, 0, 2, 0 , 0 , 0 , 2 };

	TypeOfPresent[] FifthPresentsType = new TypeOfPresent[] { TypeOfPresent.Monedas, TypeOfPresent.Escudo, TypeOfPresent.Taladro, TypeOfPresent.FlechasBombas, TypeOfPresent.Varita, TypeOfPresent.Monedas, TypeOfPresent.Unicornio, TypeOfPresent.Monedas, TypeOfPresent.CincoMovimientos };
	int[] FifthPriceType = new int[] { 9, 0, 4, 2, 5, 9, 7 ,10,1};
	int[] FifthPrizesQuantity = new int[] { 5, 28800, 28800, 28800, 28800, 5,1,10,1 };
	string[] FifthPrizesQuantityText = new string[] { "5", "x8", "x8", "x8", "x8", "5","x1","10","x1" };
	int[] FifthInfinityLifesDays = new int[] { 5 };
	bool[] FifthInfityFlags = new bool[] {false,true,true,true,true,false,false,false,false };
	int[] FiveCoinsIndexes = new int[] { 2, 0, 0, 0, 0, 2  , 0 , 2 , 0  };

	TypeOfPresent[] SixthPresentsType = new TypeOfPresent[] { TypeOfPresent.Monedas, TypeOfPresent.Avion, TypeOfPresent.Escudo, TypeOfPresent.TNT, TypeOfPresent.Varita, TypeOfPresent.CincoMovimientos, TypeOfPresent.Unicornio, TypeOfPresent.TNT,TypeOfPresent.Monedas };
	int[] SixthPriceType = new int[] { 9, 3, 0, 6, 5, 1, 7 , 6,10};
	int[] SixthPrizesQuantity = new int[] { 10, 28800, 28800, 28800, 28800, 28800, 1 , 1,10 };
	string[] SixthPrizesQuantityText = new string[] { "10", "x8", "x8", "x8", "x8", "x8", "x1" , "x1" ,"10" };
	bool[] SixthInfityFlags = new bool[] {false,true,true,true,true,true,false,false,false  };
	int[] SixCoinsIndexes = new int[] { 2, 0, 0, 0, 0, 0, 0, 0, 2  };




	/// <summary>
	/// Must equal the length of every level table and of Gifts, since CreateGift indexes all of
	/// them up to this count.
	/// </summary>
	int NumberOfGifts = 9;
	Gift[] Gifts = new Gift[9];


	/// <summary>
	/// Count of boxes; box NumberOfUIElements - 1, that is 6, is the last one and triggers the
	/// level change in Claim.
	/// </summary>
	int NumberOfUIElements = 7;


	/// <summary>
	/// Point to one level's tables, chosen in Start, and are read by CreateGift.
	/// </summary>
	TypeOfPresent[] PresentsType;
	int[] PriceType;
	int[] PrizesQuantity;
	string[] PrizesQuantityText;
	int[] InfinityLifesDays;
	int[] CoinsIndexes;
	bool[] InfityFlags;

	[Header("Souds")]
	public AudioClip[] Windowsounds;


	/// <summary>
	/// Starts true, so the window may show unless Start finds the reward already claimed today.
	/// </summary>
	bool canShowWindow = true;

	int maxLevel = 6;

	/// <summary>
	/// Set when at least one day was skipped; with EnableReset it drains the progress back to zero
	/// in claimCheckUI and ShowDailyWindow.
	/// </summary>
	bool needsReset;

	/// <summary>
	/// Stays 0 when Start skips the table selection, which also makes isItTheFirstGift false.
	/// </summary>
	int Level;

	int[] weekDays = new int[] { 1, 2, 3, 4, 5, 6, 7 };

	void Start()
	{

		// Daily logic runs only once the tutorial counter matches the copy saved here; otherwise
		// the else branch syncs the copy and nothing is built this time.
		if (PlayerPrefs.GetInt("TutorialCount") == PlayerPrefs.GetInt("DailyTutorialCount"))
		{
			int ActualDay = DateTime.Now.DayOfYear;


			if (!PlayerPrefs.HasKey("AlreadyClaimed"))
				PlayerPrefs.SetInt("AlreadyClaimed", 0);


			if (!PlayerPrefs.HasKey("OldDay"))
			{
				PlayerPrefs.SetInt("OldDay", ActualDay);
				canShowWindow = true;
			}
			else if (PlayerPrefs.HasKey("OldDay"))
			{

				// Same day and already claimed hides the window; same day and not yet claimed
				// leaves canShowWindow at its true default.
				if (PlayerPrefs.GetInt("AlreadyClaimed") == 1 && (ActualDay - PlayerPrefs.GetInt("OldDay")) == 0)
				{
					canShowWindow = false;
				}

				// Exactly one day later keeps the streak: claiming is re-enabled and OldDay moves
				// to today.
				if ((ActualDay - PlayerPrefs.GetInt("OldDay")) == 1)
				{
					canShowWindow = true;
					needsReset = false;
					PlayerPrefs.SetInt("OldDay", ActualDay);
					PlayerPrefs.SetInt("AlreadyClaimed", 0);

				}

				// Two or more days later still allows the window but flags the streak for reset.
				if ((ActualDay - PlayerPrefs.GetInt("OldDay")) >= 2)
				{
					canShowWindow = true;
					needsReset = true;
					PlayerPrefs.SetInt("AlreadyClaimed", 0);
					PlayerPrefs.SetInt("OldDay", ActualDay);

				}


				// A negative difference means the year has rolled over since OldDay was stored.
				if ((ActualDay - PlayerPrefs.GetInt("OldDay")) < 0)
				{

					// Adds the previous year's length to undo the wrap, e.g. Jan 1 (1) after Dec
					// 31 of a 365-day year (365): 1 - 365 + 365 = 1, so it counts as consecutive;
					// any other result resets.
					if ((ActualDay - PlayerPrefs.GetInt("OldDay")) + (DateTime.IsLeapYear(DateTime.Now.Year - 1) ? 366 : 365) == 1)
					{
						canShowWindow = true;
						needsReset = false;
						PlayerPrefs.SetInt("OldDay", ActualDay);
						PlayerPrefs.SetInt("AlreadyClaimed", 0);
					}


					else
					{
						canShowWindow = true;
						needsReset = true ;
						PlayerPrefs.SetInt("AlreadyClaimed", 0);
						PlayerPrefs.SetInt("OldDay", ActualDay);
					}

				}

			}




			if (!PlayerPrefs.HasKey("DailyLevel"))
			{
				PlayerPrefs.SetInt("DailyLevel", 1);
			}




			// DailyLevel reaches 7 after the sixth level's final claim; it wraps to 1 and
			// atMaxDailyLevel stays set so later medals and promotions treat the player as maxed.
			if (PlayerPrefs.GetInt("DailyLevel") == maxLevel + 1)
			{
				PlayerPrefs.SetInt("DailyLevel", 1);
				PlayerPrefs.SetInt("DailyLevelProgress", 0);
				PlayerPrefs.SetInt("atMaxDailyLevel", 1);
			}



			int currentMaxLevel = SqlQuery.getMaxLevel();

			// Gifts are built only when the window may show, the level is in range and
			// SqlQuery.getMaxLevel() returns at least 8.
			if (canShowWindow && PlayerPrefs.GetInt("DailyLevel") <= maxLevel && currentMaxLevel >= 08)
			{

				LevelProgres.interactable = false;

				if (!PlayerPrefs.HasKey("DailyLevel"))
				{
					PlayerPrefs.SetInt("DailyLevel", 1);
					Level = PlayerPrefs.GetInt("DailyLevel");


				}
				else
				{
					Level = PlayerPrefs.GetInt("DailyLevel");
				}


				if(!PlayerPrefs.HasKey("DailyLevelProgress"))
				{
					PlayerPrefs.SetInt("DailyLevelProgress", 0);
				}



				// Selects the reward tables for the stored DailyLevel, then CreateGift builds
				// Gifts from them.
				switch (Level)
				{
					case 1:


						PresentsType = FirstPresentsType;

						PriceType = FirstPriceType;


						PrizesQuantity = FirstPrizesQuantity;
						PrizesQuantityText = FirstPrizesQuantityText;


						InfityFlags = FirstInfityFlags;
						CoinsIndexes = FirstCoinsIndexes;


						CreateGift();



						break;
					case 2:

						PresentsType = SecondPresentsType;

						PriceType = SecondPriceType;

						PrizesQuantity = SecondPrizesQuantity;
						PrizesQuantityText = SecondPrizesQuantityText;

					
						InfityFlags = SecondInfityFlags;
						CoinsIndexes = SecondCoinsIndexes;
						CreateGift();



						break;
					case 3:


						PresentsType = ThirthPresentsType;

						PriceType = ThirthPriceType;


						PrizesQuantity = ThirthPrizesQuantity;
						PrizesQuantityText = ThirthPrizesQuantityText;


						InfityFlags = ThirthInfityFlags;
						CoinsIndexes = ThirdCoinsIndexes;
						CreateGift();

						break;
					case 4:


						PresentsType = ForthPresentsType;

						PriceType = ForthPriceType;

						PrizesQuantity = ForthPrizesQuantity;
						PrizesQuantityText = ForthPrizesQuantityText;


						InfityFlags = ForthInfityFlags;
						CoinsIndexes = FourtCoinsIndexes;
						CreateGift();



						break;

					case 5:


						PresentsType = FifthPresentsType;

						PriceType = FifthPriceType;

						PrizesQuantity = FifthPrizesQuantity;
						PrizesQuantityText = FifthPrizesQuantityText;


						InfityFlags = FifthInfityFlags;
						CoinsIndexes = FiveCoinsIndexes;
						CreateGift();



						break;

						case 6:


						PresentsType = SixthPresentsType;

						PriceType = SixthPriceType;

						PrizesQuantity = SixthPrizesQuantity;
						PrizesQuantityText = SixthPrizesQuantityText;


						InfityFlags = SixthInfityFlags;
						CoinsIndexes = SixCoinsIndexes;
						CreateGift();



						break;


					// Any level outside 1 to 6 falls back to the first level's tables.
					default:






						PresentsType = FirstPresentsType;

						PriceType = FirstPriceType;


						PrizesQuantity = FirstPrizesQuantity;
						PrizesQuantityText = FirstPrizesQuantityText;


						InfityFlags = FirstInfityFlags;
						CoinsIndexes = FirstCoinsIndexes;


						CreateGift();


						break;


				
				}



				// Passes "Daily_reward7" to StackSQL.YesAvailable only when a reward was prepared
				// above.
				StackSQL.YesAvailable("Daily_reward7");

			}


			// Only the very first claim, at level 1 with no progress and never having reached max,
			// counts as first; Claim then uses DeactivateBetterRewards.
			if (PlayerPrefs.GetInt("DailyLevelProgress") == 0 && Level == 1 && PlayerPrefs.GetInt("atMaxDailyLevel") == 0)
			{


				isItTheFirstGift = true;



			}
			else
			{
				isItTheFirstGift = false;

			}
		}
		else
		{
			PlayerPrefs.SetInt("DailyTutorialCount", PlayerPrefs.GetInt("TutorialCount"));
		}

	}



	/// <summary>
	/// Shows boxes up to and including the current progress as unlocked and the rest as locked,
	/// then runs the streak reset when it is flagged and enabled.
	/// </summary>
	public void claimCheckUI()
	{

		for (int i = 0; i < NumberOfUIElements; i++)
		{
			if (i < PlayerPrefs.GetInt("DailyLevelProgress"))
			{
				lockedObjects[i].SetActive(false);
			}
			else if (i == PlayerPrefs.GetInt("DailyLevelProgress"))
			{


				lockedObjects[i].SetActive(false);

			}
			else
			{
				lockedObjects[i].SetActive(true);
			}



		}

		// The coroutine receives the old progress before it is zeroed, so it can count down from
		// it while the claim button stays disabled and greyed.
		if (needsReset && EnableReset)
		{
			ClaimButton.GetComponent<Button>().interactable = false;
			ClaimButton.GetComponent<Image>().color = new Color32(146, 146, 146, 255);
			StartCoroutine(UnCheckWindows(PlayerPrefs.GetInt("DailyLevelProgress")));
			PlayerPrefs.SetInt("DailyLevelProgress", 0);
		}


	}



	/// <summary>
	/// Fills Gifts from the tables selected in Start; it must run after PresentsType and the other
	/// current arrays are assigned.
	/// </summary>
	public void CreateGift()
	{

		Gift gift;


		for (int i = 0; i < NumberOfGifts; i++)
		{

			// Infinite entries get a translated suffix on their label: minutes for VidasInfinitas,
			// hours for any other type.
			if (InfityFlags[i])
			{
				if(PresentsType[i]== TypeOfPresent.VidasInfinitas)
					gift = new Gift(PriceType[i], PrizesQuantity[i], (PrizesQuantityText[i] + " " + GameControll.instance.dataBase.getInGameText("Time_Minutes")), PresentsType[i], BoxesIndex[i], InfityFlags[i], CoinsIndexes[i]);
				else
					gift = new Gift(PriceType[i], PrizesQuantity[i], (PrizesQuantityText[i] + " " + GameControll.instance.dataBase.getInGameText("Time_Hours")), PresentsType[i], BoxesIndex[i], InfityFlags[i],CoinsIndexes[i]);

			}
			else
			{
				gift = new Gift(PriceType[i], PrizesQuantity[i], PrizesQuantityText[i], PresentsType[i], BoxesIndex[i], InfityFlags[i], CoinsIndexes[i]);
			}


			Gifts[i] = gift;

		}



	}


	public void ShowInfoWindow()
	{

		InfoWindow.ShowWindow();

	}

	public void HideInfoWindow()
	{
		InfoWindow.HideWindow();

	}



	//RUEDA DE LA SUERTE

	[Header("wheel Controller")]
	public WheelController wheelCont;





	/// <summary>
	/// Opens the reward window; wheelCont gets this controller as its back-reference before
	/// StartSpin.
	/// </summary>
	[ContextMenu("Open Window")] // to call this function from Inspector    
	public void ShowDailyWindow()
	{

		wheelCont.dailyController = this;


		wheelCont.StartSpin();
		PlayAudioStart();
		AudioSource.PlayClipAtPoint(Windowsounds[0], Camera.main.transform.position);

		DailyWindow.ShowWindow();


		// Animates the slider from its current value to the stored progress over 0.8 seconds.
		LevelProgres.DOValue(PlayerPrefs.GetInt("DailyLevelProgress"), 0.8f).SetEase(Ease.InSine);


		// On a reset, degreseSlider waits one second and then drains the slider to 0 while
		// claimCheckUI runs the text countdown.
		if (needsReset && EnableReset)
			StartCoroutine(degreseSlider());


		LevelTextinWindow.text = GameControll.instance.dataBase.getInGameText("loyaltyProgress");
		PlayEveryDay.text = GameControll.instance.dataBase.getInGameText("loyaltyPlay");
		Tittle.text = GameControll.instance.dataBase.getInGameText("DailyTittle");
		LevelProgressText.text = "" + PlayerPrefs.GetInt("DailyLevelProgress");

		ClaimText.text = GameControll.instance.dataBase.getGUI_Text("recalamarreg");


		DeactivateUIElementes();




		// The medal follows DailyLevel 1 to 6 at sprite indexes 0 to 5, falls back to index 0 for
		// other values, and once the max was reached always shows index 5.
		if (PlayerPrefs.GetInt("atMaxDailyLevel") == 0)
		{
			switch (PlayerPrefs.GetInt("DailyLevel"))
			{
				case 1:
					LevelImage.sprite = LevelMedals[0];
					break;
				case 2:
					LevelImage.sprite = LevelMedals[1];
					break;
				case 3:
					LevelImage.sprite = LevelMedals[2];
					break;
				case 4:
					LevelImage.sprite = LevelMedals[3];
					break;
				case 5:
					LevelImage.sprite = LevelMedals[4];
					break;

				case 6:
					LevelImage.sprite = LevelMedals[5];
					break;
				default:
					LevelImage.sprite = LevelMedals[0];
					break;
			}
		}
		else
		{
			LevelImage.sprite = LevelMedals[5];
		}
		// Runs last so box locks and the reset start after the window is shown and its texts are
		// set.
		claimCheckUI();

	}



	public void DeactivateUIElementes()
	{



	}


	public AudioSource m_audioSource;

	[SerializeField]
	AudioClip m_audioStart;
	[SerializeField]
	AudioClip m_audioSpinning;
	[SerializeField]
	AudioClip m_audioDecelerate;
	public Button m_stopButton;

	[Header("Textos A Traducir")]
	public Text PlayEveryDay;
	public Text ClaimText;
	public Text Tittle;

	public void PlayAudioStart()
	{
		if (m_audioStart != null)
		{
			PlayClip(m_audioStart);
		}
	}

	public void PlayAudioSpin()
	{
		PlayClip(m_audioSpinning, true);
	}

	public void PlayAudioStop()
	{
		PlayClip(m_audioDecelerate);
	}

	/// <summary>
	/// Every clip shares one AudioSource, so each call replaces the clip playing before; only the
	/// spin clip loops.
	/// </summary>
	void PlayClip(AudioClip clip, bool loop = false)
	{
		m_audioSource.loop = loop;
		m_audioSource.clip = clip;
		m_audioSource.Play();
	}

	/// <summary>
	/// Plays the decelerate clip, passes 4 to wheelCont.StopSpin and disables the stop button so it
	/// can't be pressed twice.
	/// </summary>
	public void StopRoulette()
	{
		PlayAudioStop();
		wheelCont.StopSpin(4);
		m_stopButton.interactable = false;
	}



	public void ActivateGift()
	{
		// Daily reward has been requested


		Claim();



	}


	void OnDisable()
	{
		// Clears the shared source's clip whenever the component is disabled.
		if (m_audioSource.clip != null)
		{
			m_audioSource.clip = null;
		}
	}



	IEnumerator degreseSlider()
	{

		yield return new WaitForSeconds(1);
		LevelProgres.DOValue(0, 6).SetEase(Ease.InSine);
	}


	/// <summary>
	/// Shows startingPoint down to 0, one step per second; with 3 it shows 3, 2, 1, 0 over four
	/// seconds, then re-enables the claim button.
	/// </summary>
	IEnumerator UnCheckWindows(int startingPoint)
	{


		for (int i = startingPoint; i >= 0; i--)
		{
			yield return new WaitForSeconds(1);

			// Post-decrement shows the current value and then lowers it; the loop counter i falls
			// in step with it.
			LevelProgressText.text = "" + startingPoint--;

		}


		ClaimButton.GetComponent<Button>().interactable = true;
		ClaimButton.GetComponent<Image>().color = new Color(255, 255, 255, 255) ;



	}



	/// <summary>
	/// Set by Claim on the last box while below max; ShowPriceTime then skips setWindowToWait, and
	/// waitToPromote clears it after the promotion.
	/// </summary>
	bool IsPromoting;

	/// <summary>
	/// Waits for GiftsManager to report the user claimed, then shows the level promotion and lets
	/// the window manager show the next window.
	/// </summary>
	IEnumerator waitToPromote()
	{

		GiftsManager.Instance.DidUserAlreadyClaimed = false;

		// The flag is cleared first so a value left from an earlier claim doesn't end the wait at
		// once; the loop polls once per frame.
		while (!GiftsManager.Instance.DidUserAlreadyClaimed)
			yield return null ;

		GiftsManager.Instance.DidUserAlreadyClaimed = false;



		// Claim has already raised DailyLevel, so after the sixth level's last box it reads 7 and
		// this block is skipped.
		if (PlayerPrefs.GetInt("DailyLevel") <= maxLevel && PlayerPrefs.GetInt("atMaxDailyLevel") == 0)
		{

			InfoWindow.GetComponent<InfoDailyText>().SetUpMedalsColors();




			promotedComponent.SetActive(true);



			for (int i = 0; i < GameControll.instance.Cats.Length; i++)
			{

				// Each cat with Status 2 gets notificationStatus 1, the statuses are saved and the
				// notification UI is refreshed, once per such cat.
				if (GameControll.instance.Cats[i].Status == 2)
				{
					GameControll.instance.Cats[i].notificationStatus = 1;
					GameControll.instance.SaveCatNotificationStatus();
					UINotifications.checkNotifications();

				}            


			}


			yield return new WaitForSeconds(3);

			promotedPickUp.PutAway();

			IsPromoting = false;



			// Waits two more seconds after the badge is put away before getWindowToShow.
			yield return new WaitForSeconds(2);

			WindowMan.getWindowToShow();





		}


	}


	public void ShowPriceTime()
	{
		// While promoting, no setWindowToWait call is made here; gifts are handed out either way.
		if (!IsPromoting)
		{
			GiftsManager.Instance.setWindowToWait();
		}

		GiveTheGift();
	}


	/// <summary>
	/// Decided in Start and read by Claim to choose between activating and deactivating better
	/// rewards.
	/// </summary>
	bool isItTheFirstGift;


	/// <summary>
	/// Gifts are gathered for the box equal to the current progress before progress moves, and
	/// ShowPriceTime runs after the update, because GiveTheGift finds the same box by progress - 1.
	/// </summary>
	public void Claim()
	{
		AudioSource.PlayClipAtPoint(Windowsounds[1], Camera.main.transform.position);
		DailyWindow.HideWindow();

		PlayerPrefs.SetInt("AlreadyClaimed", 1);

		List<Gift> InmediateGifts = new List<Gift>();


		for (int i = 0; i < Gifts.Length; i++)
		{



			if (Gifts[i].boxIndex == PlayerPrefs.GetInt("DailyLevelProgress"))
			{
				InmediateGifts.Add(Gifts[i]);
			}



		}




		// Boxes 0 to 5 only advance progress; box 6 takes the else branch that ends the level.
		if (PlayerPrefs.GetInt("DailyLevelProgress") < NumberOfUIElements - 1)
		{
			rewardComponent.SetActive(true);
			if (!isItTheFirstGift)
				rewardPickUp.ActivateBetterRewards();
			else
				rewardPickUp.DeactivateBetterRewards();

			GiftsManager.Instance.GivenGifts = InmediateGifts;

			rewardPickUp.ClaimGifts(InmediateGifts);

			GiftsManager.Instance.GiftIndexType = 6;

			// E.g. progress 2 collects box 2, becomes 3, and GiveTheGift then presents the gifts
			// whose boxIndex is 2.
			PlayerPrefs.SetInt("DailyLevelProgress" , PlayerPrefs.GetInt("DailyLevelProgress") + 1);


			ShowPriceTime();
		}
		else
		{

			// Promotion is flagged only while the max level hasn't been reached.
			if (PlayerPrefs.GetInt("atMaxDailyLevel") == 0)
				IsPromoting = true;

			PlayerPrefs.SetInt("DailyLevelProgress", 0);
			PlayerPrefs.SetInt("WeekCount", PlayerPrefs.GetInt("WeekCount") + 1);
			// Progress is zeroed before GiveTheGift runs, which is why GiveTheGift treats progress
			// 0 as the last box.
			PlayerPrefs.SetInt("DailyLevel", PlayerPrefs.GetInt("DailyLevel") + 1);


			rewardComponent.SetActive(true);
			if (!isItTheFirstGift)
				rewardPickUp.ActivateBetterRewards();
			else
				rewardPickUp.DeactivateBetterRewards();







			GiftsManager.Instance.GivenGifts = InmediateGifts;
			rewardPickUp.ClaimGifts(InmediateGifts);



			GiftsManager.Instance.GiftIndexType = 6;

			ShowPriceTime();

			// Started after the gifts are given so it waits for GiftsManager to confirm the claim.
			StartCoroutine(waitToPromote());

		}



	}



	/// <summary>
	/// Finds the gifts of the box just claimed: progress - 1 normally, or box 6 when Claim has
	/// zeroed progress, e.g. indexes 6, 7 and 8 after a level ends; at progress 0 the first test
	/// compares with -1 and matches nothing.
	/// </summary>
	public void GiveTheGift()
	{
		for (int i = 0; i < Gifts.Length; i++)
		{

			if (Gifts[i].boxIndex == (PlayerPrefs.GetInt("DailyLevelProgress") - 1 ))
			{
				present(i);
			}
            else if (Gifts[i].boxIndex == (NumberOfUIElements - 1) && PlayerPrefs.GetInt("DailyLevelProgress") == 0)
            {
                present(i);
            }


		}

	}


	/// <summary>
	/// Routes infinite gifts to GiveUnlimitedPower and the rest to GivePresent, both with the
	/// gift's type and quantity.
	/// </summary>
	public void present(int index)
	{

		if(Gifts[index].isItInfinite) 
			GiftsManager.Instance.GiveUnlimitedPower(Gifts[index].type, Gifts[index].quantity);
		else
			GiftsManager.Instance.GivePresent(Gifts[index].type, Gifts[index].quantity);



	}



	public int increase;


	/// <summary>
	/// Gates every reset effect; with it false a skipped day still sets needsReset, but progress,
	/// slider and claim button stay untouched.
	/// </summary>
	public bool EnableReset;
}
