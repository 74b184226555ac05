/*
 * Shows a floating "X n" counter that rises from originPos to finalPos, grows and fades out over
 * one second, using iTween. playVanishingLabel restarts the animation on each call with a positive
 * value. resetCoroutine then forces both labels fully transparent shortly after the tweens end.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;

public class VanishingLabel : MonoBehaviour
{
    public Transform textLabel;
    public Transform shadowLabel;
    public Transform textContainer;
    public Transform originPos;
    public Transform finalPos;

    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    public void playVanishingLabel(Vector3 showPosition, int labelValue)
    {


        // Zero or negative values show nothing and leave any running animation alone.
        if (labelValue > 0)
        {
            // Stopping the previous tweens first lets a new call restart cleanly from originPos,
            // instead of fighting a move, scale or fade still in progress.
            iTween.Stop(textContainer.gameObject);
            iTween.Stop(textLabel.gameObject);
            iTween.Stop(shadowLabel.gameObject);

            transform.position = showPosition;
            textContainer.position = originPos.position;
            textContainer.localScale = new Vector3(1f, 1f, 1f);

            // The text and its shadow copy get the same string; for example, a labelValue of 3
            // shows "X 3".
            textLabel.GetComponent<TextMesh>().text = "X " + labelValue;
            shadowLabel.GetComponent<TextMesh>().text = "X " + labelValue;

            // Alpha is set back to 1 because the previous play faded it to 0; the RGB channels are
            // kept.
            textLabel.GetComponent<Renderer>().material.color = new Color(textLabel.GetComponent<Renderer>().material.color.r, textLabel.GetComponent<Renderer>().material.color.g, textLabel.GetComponent<Renderer>().material.color.b, 1f);
            shadowLabel.GetComponent<Renderer>().material.color = new Color(shadowLabel.GetComponent<Renderer>().material.color.r, shadowLabel.GetComponent<Renderer>().material.color.g, shadowLabel.GetComponent<Renderer>().material.color.b, 1f);

            Hashtable moveArgs = new Hashtable();
            moveArgs.Add("easetype", iTween.EaseType.linear);
            moveArgs.Add("time", 1f);
            moveArgs.Add("position", finalPos.position);

            iTween.MoveTo(textContainer.gameObject, moveArgs);

            Hashtable scaleArgs = new Hashtable();
            scaleArgs.Add("easetype", iTween.EaseType.linear);
            scaleArgs.Add("time", 1f);
            scaleArgs.Add("scale", new Vector3(1.5f, 1.5f, 1.5f));

            iTween.ScaleTo(textContainer.gameObject, scaleArgs);

            // Fades both labels to alpha 0 over the same one second as the move and the scale.
            iTween.ColorTo(textLabel.gameObject, new Color(textLabel.GetComponent<Renderer>().material.color.r, textLabel.GetComponent<Renderer>().material.color.g, textLabel.GetComponent<Renderer>().material.color.b, 0f), 1f);
            iTween.ColorTo(shadowLabel.gameObject, new Color(shadowLabel.GetComponent<Renderer>().material.color.r, shadowLabel.GetComponent<Renderer>().material.color.g, shadowLabel.GetComponent<Renderer>().material.color.b, 0f), 1f);

            StartCoroutine(resetCoroutine());
        }

    }
    IEnumerator resetCoroutine()
    {
        // Waits 0.1 seconds past the one-second tweens, then sets alpha to 0 directly so both
        // labels end hidden.
        yield return new WaitForSeconds(1.1f);
        textLabel.GetComponent<Renderer>().material.color = new Color(textLabel.GetComponent<Renderer>().material.color.r, textLabel.GetComponent<Renderer>().material.color.g, textLabel.GetComponent<Renderer>().material.color.b, 0f);
        shadowLabel.GetComponent<Renderer>().material.color = new Color(shadowLabel.GetComponent<Renderer>().material.color.r, shadowLabel.GetComponent<Renderer>().material.color.g, shadowLabel.GetComponent<Renderer>().material.color.b, 0f);
    }
}
