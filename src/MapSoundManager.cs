using UnityEngine;

// Los sonidos del mapa: la ventana que se abre y el clic de los botones.
public class MapSoundManager : MonoBehaviour
{
    public AudioClip windowSound;
    public AudioClip clickSound;

    public void movingWindow()
    {
        GetComponent<AudioSource>().PlayOneShot(windowSound);
    }

    public void playSoundClick()
    {
        GetComponent<AudioSource>().PlayOneShot(clickSound);
    }
}
