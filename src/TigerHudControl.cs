/*
 * Moves the HUD's cat between anchor points with DOTween and plays its Spine animations. For the
 * megaphone, the cat moves in over 0.33 s, roars when the move completes, and eases back to
 * hidePosition a second later. For the celebration, it picks one of three cheer loops, rises to
 * winPosition's height, and snaps back after 4.5 s.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Spine.Unity;
using DG.Tweening;

public class TigerHudControl : MonoBehaviour
{
    // Start is called before the first frame update
    public SkeletonGraphic spineTiger;
    public Transform hidePosition;
    public Transform megaphonePosition;
    public Transform winPosition;

    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    public void playTigerMegaphone()
    {
        //move tiger megafone
        transform.DOMove(megaphonePosition.position,0.33f, false).SetEase(Ease.InQuart, 1, -1).OnComplete(roarTiger);

    }
    /// <summary>
    /// Runs from the tween's OnComplete, so the roar starts only once the cat is in place.
    /// </summary>
    public void roarTiger()
    {
        spineTiger.AnimationState.SetAnimation(0, "Megafono", false);
        AudioSource.PlayClipAtPoint(GameControll.instance.soundControll.megaphonePU, GameControll.instance.soundControll.transform.position);

        //delayed
        StartCoroutine(hideTigerCoroutine());
      
    }

    IEnumerator hideTigerCoroutine()
    {
        yield return new WaitForSeconds(1f);
        transform.DOMove(hidePosition.position, 0.33f, false).SetEase(Ease.InQuart, 1, -1);
    }

    //to use in victory level up
    public void playTigerCelebration()
    {
        // Integer Random.Range excludes its upper bound, giving 0, 1 or 2, so one of the three
        // cheers always plays.
        int tigerSeleccionado = UnityEngine.Random.Range(0,3);
        if(tigerSeleccionado==0)
        {
           spineTiger.AnimationState.SetAnimation(0, "Cheer", true);
        }
        else if (tigerSeleccionado == 1)
        {
            spineTiger.AnimationState.SetAnimation(0, "Cheer_v2", true);
        }
        else if (tigerSeleccionado == 2)
        {
            spineTiger.AnimationState.SetAnimation(0, "Cheer_v3", true);
        }
            transform.DOMoveY(winPosition.position.y, 0.5f, false).SetEase(Ease.OutCirc, 1, -1);

        //delayed
        StartCoroutine(hide2TigerCoroutine()); 
    }

    IEnumerator hide2TigerCoroutine()
    {
        yield return new WaitForSeconds(4.5f);
        // Jumps straight back without a tween and takes hidePosition's x and z as well.
        transform.position = hidePosition.position;
    }
}
