/*
 * Fades the alpha of tapa's Image material by 0.1 per frame while startAnimation is set, and Start
 * launches a coroutine that waits one frame.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;

public class AnimationGift : MonoBehaviour
{
    bool startAnimation;
    public GameObject tapa;
    public GameObject caja;
	// Use this for initialization
	void Start ()
    {
        startAnim ();
	}
	
	void Update ()
    {
        // Color is a struct, so the alpha change only takes effect once the color is written back.
        Color nextColor = tapa.transform.GetComponent<UnityEngine.UI.Image>().material.color;
        if (startAnimation)
        {
            nextColor.a -= .1f;
            tapa.transform.GetComponent<UnityEngine.UI.Image> ().material.color = nextColor;
            if (nextColor.a == 0f)
                startAnimation = false;
        }
    }
    public void startAnim ()
    {
        StartCoroutine (animationRoutine());
    }
    IEnumerator animationRoutine ()
    {
        // Waits one frame, then ends.
        yield return null;
    }
}
