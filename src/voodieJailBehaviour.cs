/*
 * Makes a jail object shake now and then with a sound. After a random delay of 10 to 20 seconds it
 * punches its X rotation, then repeats every 10 seconds plus that delay, alternating between two
 * jail sounds.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;

public class voodieJailBehaviour : MonoBehaviour
{
    int rand;
    bool sound;

    // Use this for initialization
    void Start()
    {
        
        // The cast truncates, so values below 3 choose jailMove first, about three times in four.
        if ((int)Random.Range(0f, 4f) <= 2)
        {
            sound = true;
        }
        else
        {
            sound = false;
        }
        
        StartCoroutine(startShakeCoroutine());
    }
    

    IEnumerator startShakeCoroutine()
    {
        rand = (int)Random.Range(10f, 20f);
        yield return new WaitForSeconds(rand);
        StartCoroutine(shakeCoroutineX());
    }

    IEnumerator shakeCoroutineX()
    {
        transform.DOPunchRotation(new Vector3(15f, 0f, 0f), 1f,5,0.3f);
        if (sound)
        {
            GameControll.instance.soundControll.execSound(GameControll.instance.soundControll.jailMove);
        }
        else
        {
            GameControll.instance.soundControll.execSound(GameControll.instance.soundControll.jailMove2);
        }
        sound = !sound;
            
        yield return new WaitForSeconds(10f + rand);
        StartCoroutine(shakeCoroutineX());
    }
}
