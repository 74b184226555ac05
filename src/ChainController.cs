/*
 * Drives the chain-and-lock overlay on a locked level. UnlockLevel checks PlayerPrefs for
 * unlimited play or remaining lives. On success it plays the unlock sound, runs the open
 * animation, starts the Kill controller and stores an unlock flag for the selected level;
 * otherwise it opens the life window and its video ad. While enabled, the lock shakes repeatedly:
 * OnEnable schedules the first shake after startDelay, and each shake schedules the next after
 * delay until beatOn is cleared.
 */
using DG.Tweening;
using RDG;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class ChainController : MonoBehaviour
{
    public GameObject InternalLock;
    public GameObject Lock;
    public GameObject LockHnadle;
    public GameObject LockBase;
    public GameObject BottomChain, LeftChain, RigthChain;

    float startDelay = 1.1f;
    float delay = 2.5f;

    public GameObject buttonAddLife;

    public Kill KillController;

    public Text KeysLeft;

    public GameObject KeyObject;

    private bool beatOn;

    public AudioClip LockUnlocked;
    [HideInInspector]
    public bool IsItUnlockedYet;

    void Start()
    {
        if(KeysLeft!=null)
        {
            // Shows the stored life count once at start; later changes are not reflected here.
            KeysLeft.text = "" + PlayerPrefs.GetInt("Lifes");
        }
        
    }
    public void turnChainOn()
    {
        Debug.Log("turnChainOn");
        InternalLock.SetActive(true);
        Lock.SetActive(true);
        BottomChain.SetActive(true);
        LeftChain.SetActive(true);
        RigthChain.SetActive(true);
        // Activating this object triggers OnEnable, which starts the shake cycle.
        this.gameObject.SetActive(true);
    }

    public void turnChainOff()
    {
        Debug.Log("turnChainOff");
        InternalLock.SetActive(false);
        Lock.SetActive(false);
        BottomChain.SetActive(false);
        LeftChain.SetActive(false);
        RigthChain.SetActive(false);
        this.gameObject.SetActive(false);
    }

    public void UnlockLevel()
    {
        Debug.LogError("Level -- " + GameControll.instance._selectLevel);
        if (PlayerPrefs.GetInt("Unlimited") == 1 || PlayerPrefs.GetInt("Lifes")>0)
        {
            AudioSource.PlayClipAtPoint(LockUnlocked, Camera.main.transform.position);
            LockAnimation();
            IsItUnlockedYet = true;
            if (KillController != null)
            {
                KillController.startKill();
            }
            // The key is built as Unlock-<level>, for example Unlock-12 when the selected level is
            // 12.
            PlayerPrefs.SetInt(string.Format("Unlock-{0}", GameControll.instance._selectLevel), 1);

        }
        else {
            if (buttonAddLife != null)
            {
                buttonAddLife.GetComponent<LifeShowGet>().ShowWindow();

                buttonAddLife.GetComponent<LifeShowGet>().activeVideoAd();

            }
        }
    }

    [ContextMenu("AnimTest")]
    public void LockAnimation()
    {
        StartCoroutine(AnimOpen());
    }

    IEnumerator AnimOpen()
    {
        // Clearing beatOn makes the running shake cycle end at its next check instead of
        // scheduling another shake.
        beatOn = false;

        if (KeyObject != null) {
            KeyObject.SetActive(false);
        }

        LockHnadle.transform.DOMove(new Vector3(LockHnadle.transform.position.x, (LockHnadle.transform.position.y + 0.5f), LockHnadle.transform.position.z), 0.5f);
        LockBase.transform.DOMove(new Vector3(LockBase.transform.position.x, (LockBase.transform.position.y - 0.1f), LockBase.transform.position.z), 0.5f);

        // The first wait lets the handle lift finish. turnChainOff then runs 0.5 s into the lock's
        // 1 s fall.
        yield return new WaitForSeconds(0.5f);

        LockHnadle.transform.DOPunchPosition(new Vector3(10, 10, 10), 0.5f, 10);
        Lock.transform.DORotate(new Vector3(0, 0, -45), 0.5f, RotateMode.LocalAxisAdd);


        LeftChain.transform.DOScale(new Vector3(0f, 0f, 0f), 0.2f);
        RigthChain.transform.DOScale(new Vector3(0f, 0f, 0f), 0.2f);
        BottomChain.transform.DOScale(new Vector3(0f, 0f, 0f), 0.2f);
        Lock.transform.DOMove(new Vector3(Lock.transform.position.x, (Lock.transform.position.y - 10), Lock.transform.position.z), 1f);
        
        yield return new WaitForSeconds(0.5f);

        turnChainOff();

    }



    private void OnEnable()
    {
        StartCoroutine(startBeat());
    }

    void OnDisable()
    {
        beatOn = false;
        // Completes tweens on this object's own transform only; the lock's shakes run on the Lock
        // transform.
        transform.DOKill(true);
    }

    IEnumerator startBeat()
    {
        yield return new WaitForSeconds(startDelay);
        // Skips if beatOn is already set, which avoids a second concurrent shake loop.
        if (!beatOn)
        {
            beatOn = true;
            beat();
        }
    }

    public void beat()
    {
        StartCoroutine(waitToBeat());
    }

    IEnumerator waitToBeat()
    {
        // Each shake lasts 1 s within the 2.5 s delay, leaving a 1.5 s pause before the next one.
        Lock.transform.DOShakePosition(1, 20, 10, 90, true);
        yield return new WaitForSeconds(delay);
        nextBeat();
    }

    public void nextBeat()
    {
        if (beatOn)
        {
            beat();
        }
    }
}
