using UnityEngine;
using DG.Tweening;

public class WatermelonControll : MonoBehaviour
{
    public GameObject waterMelonObj;

    public Transform startPoint;
    public Transform endPoint;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
}
