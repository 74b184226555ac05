/*
 * Holds the prefab references for the game's particle and HUD effects, and can swap most of them
 * for one shared prefab when the game starts. Start checks the "vfx" preference once. When it
 * reads 1, most effect fields are overwritten with emptyPart, so any later Instantiate of those
 * fields produces that object instead. spawnUpdateConditionParticle uses worldToUISpace to place a
 * marker on the HUD canvas over a world position, then tweens it toward the camera controller's
 * hint target.
 */
using UnityEngine;
using DG.Tweening;

public class VFXControll : MonoBehaviour
{
    /// <summary>
    /// Shared prefab that Start writes into the effect fields when the "vfx" preference is 1; if it
    /// is not assigned in the Inspector, those fields become null.
    /// </summary>
    public Transform emptyPart;
    public Transform particleOnDestroyBlock;
    public Transform particleOnDestroyBlockSmoke;
    public Transform[] particleOnDestroyBlockByColor;
    public Transform particleOnSelect;
    public Transform particleOnOpenClose;
    public Transform particleOnDestroy;
    public Transform powHitBlock;
    public Transform powHitBlock2;
    public Transform shovel;
    public Transform plane;
    public Transform hammer;
    public Transform tnt;
    public Transform tnt_right;
    public Transform particleArrow;
    public Transform particleOilLamp;
    public Transform particleBomb;
    public Transform particleCross;
    public Transform particleBigCross;
    public Transform particleBigBomb;
    public Transform particleWatterMelon;
    public Transform particleFireWorkEnd;
    public Transform particleFireWorkStart;
    public Transform bombPlane;
    public Transform bigBombPlane;
    public Transform particleUnicornStart;
    public Transform particleBlockHit;
    public Transform particleSafetyPinHit;
    public Transform particleOpenBall;
    public Transform particleOpenBox;
    public Transform particleOnDestroyRope;
    public Transform particleOnDestroyBar;
    public Transform particleOnDestroyGlassBox;
    public Transform particleOpenBbomb;
    public Transform particleOpenBchameleon;
    public Transform particleOpenRandBlock;
    public Transform particleOpenRandObject;
    public Transform particleOnSewing;
    public Transform particleOnSandClock;
    public Transform particleOnMatchChange;
    public Transform particleOnMatchOpen;
    public Transform particleOnIceMake;
    public Transform particleOnBallonInflate;
    public Transform particleOnBallonDestroy;
    public Transform particleOnBallonFree;
    public Transform particleDestroyCandy;
    public Transform particleLaserAuto;
    public Transform particleLaserManual;
    public Transform particleOpenReward;
    public Transform particleDestroyReward;
    public Transform particleChiken;
    public Transform particleTurtle;

    public Transform updateConditionPrefab;
    public Transform achiveStarPrefab;
    public Transform achiveComboPrefab;
    public Transform puComboMixPrefab;

    public Transform voodieSpawn;
    public Transform voodieArrive;

    public Transform brokenHart;
    public Transform doWoolyBlast;
    [SerializeField]
    private Transform hUD;
    [SerializeField]
    private Transform zone;

    // Use this for initialization
    void Start()
    {
        // PlayerPrefs.GetInt returns 0 for a missing key, so the effects stay as assigned unless
        // the preference was stored as 1. The swap happens only here in Start, so code that reads
        // these fields earlier still gets the original prefabs.
        if (PlayerPrefs.GetInt("vfx") == 1)
        {
            // Only the fields listed below are replaced; particleOnDestroyBlockSmoke,
            // particleOnDestroyBlockByColor, tnt_right, particleWatterMelon, particleUnicornStart
            // and the balloon, candy, laser and reward fields keep their assigned prefabs.
            particleOnDestroyBlock = emptyPart;
            particleOnSelect = emptyPart;
            particleOnOpenClose = emptyPart;
            particleOnDestroy = emptyPart;
            powHitBlock = emptyPart;
            powHitBlock2 = emptyPart;
            shovel = emptyPart;
            plane = emptyPart;
            hammer = emptyPart;
            tnt = emptyPart;
            particleArrow = emptyPart;
            particleOilLamp = emptyPart;
            particleBomb = emptyPart;
            particleCross = emptyPart;
            particleBigCross = emptyPart;
            particleBigBomb = emptyPart;
            particleFireWorkEnd = emptyPart;
            particleFireWorkStart = emptyPart;
            bombPlane = emptyPart;
            bigBombPlane = emptyPart;
            particleBlockHit = emptyPart;
            particleSafetyPinHit = emptyPart;
            particleOpenBall = emptyPart;
            particleOpenBox = emptyPart;
            particleOnDestroyRope = emptyPart;
            particleOnDestroyBar = emptyPart;
            particleOnDestroyGlassBox = emptyPart;
            particleOpenBbomb = emptyPart;

            particleOpenBchameleon = emptyPart;
            particleOpenRandBlock = emptyPart;
            particleOpenRandObject = emptyPart;

            particleOnSewing = emptyPart;
            particleOnSandClock = emptyPart;
            particleOnMatchChange = emptyPart;
            particleOnMatchOpen = emptyPart;
            particleOnIceMake = emptyPart;

            particleChiken = emptyPart;
            particleTurtle = emptyPart;
            
            updateConditionPrefab = emptyPart;
            achiveStarPrefab = emptyPart;
            achiveComboPrefab = emptyPart;

            puComboMixPrefab = emptyPart;

            voodieSpawn = emptyPart;
            voodieArrive = emptyPart;

            brokenHart = emptyPart;
            doWoolyBlast = emptyPart;           

        }
    }

    public void spawnUpdateConditionParticle(Vector3 spawnPos)
    {
        // Spawned as a child of the HUD so it renders on the canvas; its position is then set
        // through worldToUISpace using that same canvas.
        Transform tempUpdateCondition = Instantiate(updateConditionPrefab, hUD);
        tempUpdateCondition.position = worldToUISpace(hUD.GetComponent<Canvas>(), spawnPos);

        // Flies to the hint target over 1.2 times the HUD's update delay, so a delayForUpdate of 1
        // second gives a 1.2 second move; InCubic starts it slowly and speeds it up near the
        // target.
        tempUpdateCondition.DOMove(GameControll.instance.cameraControll.getHintTarget().position, GameControll.instance.cameraControll.gameHuds.delayForUpdate * 1.2f).SetEase(Ease.InCubic, 1f, -1f);
    }


    /// <summary>
    /// Maps a world point to the point on the canvas plane that covers the same screen pixel.
    /// Camera.main projects the point to screen space. The canvas's worldCamera, which is null for
    /// a screen-space overlay canvas as Unity expects, then maps that pixel into the canvas
    /// rectangle, and TransformPoint turns the local point back into world space.
    /// </summary>
    public Vector3 worldToUISpace(Canvas parentCanvas, Vector3 worldPos)
    {
        //Convert the world for screen point so that it can be used with ScreenPointToLocalPointInRectangle function
        Vector3 screenPos = Camera.main.WorldToScreenPoint(worldPos);

        // Filled by ScreenPointToLocalPointInRectangle; as a Vector2 it has no depth, so the
        // result lies on the canvas plane at local z 0.
        Vector2 movePos;

        //Convert the screenpoint to ui rectangle local point
        RectTransformUtility.ScreenPointToLocalPointInRectangle(parentCanvas.transform as RectTransform, screenPos, parentCanvas.worldCamera, out movePos);
        //Convert the local point to world point
        return parentCanvas.transform.TransformPoint(movePos);
    }
}
