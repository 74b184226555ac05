/*
 * Plays a burst of blocks thrown out of this object using DOTween. Start waits 0.7 s and sends
 * block 0 along a curved path from its escapePoints entry to the matching escapePoints2 entry.
 * 0.33 s later it sends blocks 1 to 4 the same way while shrinking them. escapePoints,
 * escapePoints2 and blocks each need at least five entries.
 */
using DG.Tweening;
using System.Collections;
using UnityEngine;

public class tnt : MonoBehaviour
{
    public Transform[] escapePoints;
    public Transform[] escapePoints2;
    public Transform[] blocks;
    private Vector3[] expelPath1;
    private Vector3[] expelPath2;
    private Vector3[] expelPath3;
    private Vector3[] expelPath4;
    private Vector3[] expelPath5;
    // Use this for initialization
    void Start()
    {
        StartCoroutine(expelBlocksCoroutine());
    }

    // Update is called once per frame
    void Update()
    {

    }
    public void expelBlock()
    {
        // Each path is rebuilt from the points' current positions every time this runs.
        expelPath1 = new Vector3[2];
        expelPath1[0] = escapePoints[0].position;
        expelPath1[1] = escapePoints2[0].position;
        blocks[0].gameObject.SetActive(true);
        // Block 0 keeps its scale. Its 0.75 s move is still running when the other blocks start at
        // 1.03 s.
        blocks[0].DOPath(expelPath1, .75f, PathType.CatmullRom, PathMode.Full3D);

    }

    public void expelBlocks()
    {
        //block1
        expelPath2 = new Vector3[2];
        expelPath2[0] = escapePoints[1].position;
        expelPath2[1] = escapePoints2[1].position;
        expelPath3 = new Vector3[2];
        expelPath3[0] = escapePoints[2].position;
        expelPath3[1] = escapePoints2[2].position;
        expelPath4 = new Vector3[2];
        expelPath4[0] = escapePoints[3].position;
        expelPath4[1] = escapePoints2[3].position;
        expelPath5 = new Vector3[2];
        expelPath5[0] = escapePoints[4].position;
        expelPath5[1] = escapePoints2[4].position;


        blocks[1].gameObject.SetActive(true);
        blocks[1].DOPath(expelPath2, .75f, PathType.CatmullRom, PathMode.Full3D);
        // A single float sets all three scale axes to 0.02 over the same 0.75 s as the move, so
        // each block shrinks as it flies.
        blocks[1].DOScale(0.02f,0.75f);
        blocks[2].gameObject.SetActive(true);
        blocks[2].DOPath(expelPath3, .75f, PathType.CatmullRom, PathMode.Full3D);
        blocks[2].DOScale(0.02f, 0.75f);
        blocks[3].gameObject.SetActive(true);
        blocks[3].DOPath(expelPath4, .75f, PathType.CatmullRom, PathMode.Full3D);
        blocks[3].DOScale(0.02f, 0.75f);
        blocks[4].gameObject.SetActive(true);
        blocks[4].DOPath(expelPath5, .75f, PathType.CatmullRom, PathMode.Full3D);
        blocks[4].DOScale(0.02f, 0.75f);

    }

    IEnumerator expelBlocksCoroutine()
    {
        yield return new WaitForSeconds(.7f);
        expelBlock();
        yield return new WaitForSeconds(.33f);
        expelBlocks();
    }
}
