/*
 * Restores the sound and music indicators from PlayerPrefs at startup, then flips each setting
 * whenever its public toggle method runs. Sound toggling pauses the global AudioListener, sets
 * GameControll.instance.gameSound and saves 1 for off or 2 for on. Music toggling calls
 * GameControll.instance and writes no preference.
 */
using UnityEngine;
using UnityEngine.UI;

public class SoundOnOff : MonoBehaviour
{
	private bool desactiveAudio;

	private bool desactiveMusica;

	public GameObject nosound;

	public GameObject nomusic;

	private void Start()
	{
		if (PlayerPrefs.GetInt("SoundOff") == 1)
		{
			AudioListener.pause = true;
		}
		else if (PlayerPrefs.GetInt("SoundOff") == 2)
		{
			AudioListener.pause = false;
		}
		// A stored value other than 1 or 2, such as the 0 returned for a missing key, leaves the
		// current pause state as it is.
		if (AudioListener.pause)
		{
			desactiveAudio = true;
			nosound.SetActive(true);
		}
		else
		{
			desactiveAudio = false;
			nosound.SetActive(false);
		}
		if (PlayerPrefs.GetInt("MusicOff") == 1)
		{
			desactiveMusica = true;
			nomusic.SetActive(true);
		}
		else
		{
			nomusic.SetActive(false);
		}
	}

	private void Update()
	{
	}

	public void onSound()
	{
		if (!desactiveAudio)
		{
				AudioListener.pause = true;
				GameControll.instance.gameSound= false;
				desactiveAudio = true;
				nosound.SetActive(true);
				PlayerPrefs.SetInt("SoundOff", 1);
		}
		else
		{
			AudioListener.pause = false;
			GameControll.instance.gameSound= true;
			desactiveAudio = false;
			nosound.SetActive(false);
			PlayerPrefs.SetInt("SoundOff", 2);
		}
	}

	public void onMusic()
	{
		if (!desactiveMusica)
		{
			GameControll.instance.disableMusic();
			desactiveMusica = true;
			nomusic.SetActive(true);
		}
		else
		{
			GameControll.instance.enableMusic();
			desactiveMusica = false;
			nomusic.SetActive(false);
		}
	}
}
