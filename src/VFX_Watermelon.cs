/*
 * Flies the object from startPoint to endPoint along a curved three-point path, then spawns the
 * watermelon explosion and crash effects at endPoint and destroys itself.
 */
using UnityEngine;
using DG.Tweening;

public class VFX_Watermelon : MonoBehaviour
{
    public Transform endPoint;
    public Transform startPoint;
    public float duration;
    public AnimationCurve animCurve;
    public float height = 0.7f;

    public GameObject watermelonExplosion;
    public GameObject sandiCrash;

    private Vector3[] path;

    void Start()
    {
        path = new Vector3[3];
        path[0] = startPoint.transform.position;
        // Top of the arc is the midpoint raised by height; for example, start (0,0,0) and end
        // (2,0,0) give (1,0.7,0) with the default height.
        path[1] = (startPoint.transform.position + endPoint.transform.position) * 0.5f;
        path[1].y += height;
        path[2] = endPoint.transform.position;
        gameObject.transform.position = startPoint.position;
        gameObject.transform.DOPath(path, duration, PathType.CatmullRom, PathMode.Full3D, 10, Color.red).SetEase(animCurve).OnComplete(() =>
        {
            Explode();
        });
    }

    void Explode()
    {
        Vector3 explosionPosition = endPoint.transform.position;

        Instantiate(watermelonExplosion, explosionPosition, Quaternion.identity);
        // Destroy takes effect at the end of the frame, so the Instantiate call after it still
        // runs.
        Destroy(gameObject);
        Instantiate(sandiCrash, explosionPosition, Quaternion.identity);
    }

    void Update()
    {

    }
}
