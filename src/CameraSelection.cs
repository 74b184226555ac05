/*
 * Keeps four parallel UI panel groups and a shop panel laid out for the current screen
 * orientation, and switches between a vertical and a horizontal camera to match. Start first
 * records each element's portrait height or vertical position. It then subscribes to the
 * DeviceChange component's orientation event and applies the layout once for the orientation the
 * app starts in. In portrait the handler writes the recorded values back. In landscape it shrinks
 * heights by 400 and lowers positions by 200, and the rotation field stops those relative shifts
 * from stacking over repeated landscape events.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class CameraSelection : MonoBehaviour
{
    public List<Material> materiales = new List<Material>();
    public float CheckDelay = 0.5f;
    /// <summary>
    /// Tracks which layout is applied: 1 means the recorded portrait values are in place, and 2
    /// means the landscape offsets have already been subtracted. It starts at 1, so a first
    /// landscape call always applies the offsets.
    /// </summary>
    private int rotation = 1;

    /// <summary>
    /// camH is enabled in landscape and camV in portrait. In each branch of the handler, and in
    /// CameraSel, exactly one of the two is enabled.
    /// </summary>
    public Camera camH;
    public Camera camV;

    /// <summary>
    /// First panel group. The handler changes only the height (sizeDelta.y) of the images and of
    /// goBtns, and only the local Y position of the titles, text, menu buttons and close button; X,
    /// Z and widths are carried over unchanged.
    /// </summary>
    public Image bg1back;
    public Image bg2back;
    public Image bg2;
    public Image bg1Tittle;
    public Image bg2Tittle;
    public Text txt1;
    public GameObject goBtns;
    public GameObject goMenuBtns;
    public GameObject btnClose;


    /// <summary>
    /// Second panel group. Unlike the other groups, bg4back, bg3Tittle, bg4Tittle, goBtns2 and
    /// goMenuBtns2 may be left unassigned: every access to them in Start and in the handler is
    /// guarded by a null check. The remaining fields here must be assigned.
    /// </summary>
    public Image bg3back;
    public Image bg4back;
    public Image bg3;
    public Image bg3Tittle;
    public Image bg4Tittle;
    public Text txt2;
    public GameObject goBtns2;
    public GameObject goMenuBtns2;
    public GameObject btnClose2;

    public Image bg5back;
    public Image bg6back;
    public Image bg4;
    public Image bg5Tittle;
    public Image bg6Tittle;
    public Text txt3;
    public GameObject goBtns3;
    public GameObject goMenuBtns3;
    public GameObject btnClose3;

    public Image bg7back;
    public Image bg8back;
    public Image bg5;
    public Image bg7Tittle;
    public Image bg8Tittle;
    public Text txt4;
    public GameObject goBtns4;
    public GameObject goMenuBtns4;
    public GameObject btnClose4;


    /// <summary>
    /// Portrait baselines filled in once by Start. Each holds either a sizeDelta.y or a
    /// localPosition.y read from the scene before any landscape shift. The portrait branch copies
    /// them back as absolute values, which undoes any number of earlier landscape shifts in one
    /// step.
    /// </summary>
    public float aux1;
    public float auxBG1;
    public float auxBG3;
    public float auxBG4;
    public float auxBG5;
    public float auxBG6;
    public float auxBG7;
    public float auxBG8;
    public float auxBG9;
    public float auxBG10;
    public float auxBG11;
    public float auxBG12;
    public float auxBG13;
    public float auxBG14;

    public float aux2;
    public float aux3;
    public float aux4;
    public float aux5;
    public float aux6;
    public float aux7;
    public float aux8;
    public float aux9;
    public float aux10;
    public float aux11;
    public float aux12;

    public float aux13;
    public float aux14;
    public float aux15;
    public float aux16;
    public float aux17;
    public float aux18;
    public float aux19;
    public float aux20;
    public float aux21;
    public float aux22;
    public float aux23;
    public float aux24;


    public GameObject shop;
    public GameObject shopPos;


    /// <summary>
    /// auxShop is the shop's local Y at startup. The portrait branch restores it, and the landscape
    /// branch places the shop 150 above it.
    /// </summary>
    public float auxShop;
    public float auxShopPos;


    public GameObject bgCanvas;
	public GameObject mainCanvas;

    private Canvas canv;
    /// <summary>
    /// Reusable scratch reference that Start and the handler point at whichever goBtns object they
    /// are resizing. It is needed because sizeDelta lives on RectTransform, not on the plain
    /// Transform the GameObject exposes.
    /// </summary>
    private RectTransform rt;

    /// <summary>
    /// Optional label. When it is assigned, it shows the current orientation and, after the handler
    /// runs, which branch was taken.
    /// </summary>
    public Text txtCamera;

    // Start is called before the first frame update
    void Start()
    {
        // Start is the only place the baselines are recorded, and it must finish before the first
        // handler call. Otherwise a landscape start would shift the layout before the portrait
        // values were saved, and portrait would later restore already-shrunk sizes.
        if (txtCamera != null)
        {
            txtCamera.text = Screen.orientation + "";
        }
        // Every unguarded reference from here down must be assigned in the Inspector, or Start
        // throws before it subscribes to the orientation event. In that case the layout never
        // adapts.
        aux1 = bg1back.rectTransform.sizeDelta.y;
        auxBG1 = bg2back.rectTransform.sizeDelta.y;
        auxBG3 = bg1Tittle.transform.localPosition.y;
        auxBG4 = bg2Tittle.transform.localPosition.y;
        aux2 = bg2.rectTransform.sizeDelta.y;
        aux3 = txt1.transform.localPosition.y;
        // The as-cast yields a RectTransform only if goBtns is a UI object. The same pattern is
        // repeated for goBtns3 and goBtns4.
        rt = goBtns.transform as RectTransform;
        aux4 = rt.sizeDelta.y;
        aux5 = goMenuBtns.transform.localPosition.y;
        aux6 = btnClose.transform.localPosition.y;

        aux10 = bg3back.rectTransform.sizeDelta.y;

        if (bg4back != null) {
            auxBG5 = bg4back.rectTransform.sizeDelta.y;
        }

        if (bg3Tittle != null) {
            auxBG6 = bg3Tittle.transform.localPosition.y;
        }

        if (bg4Tittle != null) {
            auxBG7 = bg4Tittle.transform.localPosition.y;
        }

        aux11 = bg3.rectTransform.sizeDelta.y;
        aux12 = txt2.transform.localPosition.y;

        if (goBtns2 != null) {
            rt = goBtns2.transform as RectTransform;
        }        
        aux7 = rt.sizeDelta.y;

        if (goMenuBtns2 != null) {
            aux8 = goMenuBtns2.transform.localPosition.y;
        }
        aux9 = btnClose2.transform.localPosition.y;

        aux13 = bg5back.rectTransform.sizeDelta.y;
        auxBG8 = bg6back.rectTransform.sizeDelta.y;
        auxBG9 = bg5Tittle.transform.localPosition.y;
        auxBG10 = bg6Tittle.transform.localPosition.y;
        aux14 = bg4.rectTransform.sizeDelta.y;
        aux15 = txt3.transform.localPosition.y;
        rt = goBtns3.transform as RectTransform;
        aux16 = rt.sizeDelta.y;
        aux17 = goMenuBtns3.transform.localPosition.y;
        aux18 = btnClose3.transform.localPosition.y;


        aux19 = bg7back.rectTransform.sizeDelta.y;
        auxBG11 = bg8back.rectTransform.sizeDelta.y;
        auxBG12 = bg7Tittle.transform.localPosition.y;
        auxBG13 = bg8Tittle.transform.localPosition.y;
        aux20 = bg5.rectTransform.sizeDelta.y;
        aux21 = txt4.transform.localPosition.y;
        rt = goBtns4.transform as RectTransform;
        aux22 = rt.sizeDelta.y;
        aux23 = goMenuBtns4.transform.localPosition.y;
        aux24 = btnClose4.transform.localPosition.y;

        // Only the shop's Y is stored, because it is the only axis the handler moves. The shop's
        // offsets are also absolute rather than relative, so repeated calls leave it in the same
        // place.
        auxShop = shop.transform.localPosition.y;
        auxShopPos = shopPos.transform.localPosition.y;

        // GetComponent requires a DeviceChange on this same GameObject. Subscribing after the
        // baselines are captured means no event can arrive mid-capture.
        this.GetComponent<DeviceChange>().OnOrientationChange += this.MyOrientationChangeCode;
        // Applies the starting orientation right away, because the event is only raised on later
        // changes. For a landscape start, rotation is still 1, so the offsets are applied once
        // here.
        this.MyOrientationChangeCode(Screen.orientation);
    }


    


    //This code get called when orientation changes.
    private void MyOrientationChangeCode(ScreenOrientation orientation)
    {
        // The orientation argument is ignored and Screen.orientation is read directly instead.
        // Values that match neither branch, such as AutoRotation or Unknown, change nothing: the
        // cameras, the layout and rotation are all left as they were.
        if (Screen.orientation == ScreenOrientation.Portrait || Screen.orientation == ScreenOrientation.PortraitUpsideDown)
        {
            if (txtCamera != null)
            {
                txtCamera.text = Screen.orientation + " PORTRAIT";
            }
            // The portrait branch runs in full on every portrait event, because writing back
            // absolute baselines is idempotent; it has no guard, unlike landscape.
            bg1back.rectTransform.sizeDelta = new Vector2(bg1back.rectTransform.sizeDelta.x, aux1);
            bg2back.rectTransform.sizeDelta = new Vector2(bg2back.rectTransform.sizeDelta.x, auxBG1);
            bg2.rectTransform.sizeDelta = new Vector2(bg2.rectTransform.sizeDelta.x, aux2);
            bg1Tittle.transform.localPosition = new Vector3(bg1Tittle.transform.localPosition.x, auxBG3, bg1Tittle.transform.localPosition.z);
            bg2Tittle.transform.localPosition = new Vector3(bg2Tittle.transform.localPosition.x, auxBG4, bg2Tittle.transform.localPosition.z);
            txt1.transform.localPosition = new Vector3(txt1.transform.localPosition.x, aux3, txt1.transform.localPosition.z);

            rt = goBtns.transform as RectTransform;
            rt.sizeDelta = new Vector2(rt.sizeDelta.x, aux4);
            goMenuBtns.transform.localPosition = new Vector3(goMenuBtns.transform.localPosition.x, aux5, goMenuBtns.transform.localPosition.z);
            btnClose.transform.localPosition = new Vector3(btnClose.transform.localPosition.x, aux6, btnClose.transform.localPosition.z);


            bg3.rectTransform.sizeDelta = new Vector2(bg3.rectTransform.sizeDelta.x, aux11);




            bg3back.rectTransform.sizeDelta = new Vector2(bg3back.rectTransform.sizeDelta.x, aux10);

            if (bg4back != null) {
                bg4back.rectTransform.sizeDelta = new Vector2(bg4back.rectTransform.sizeDelta.x, auxBG5);
            }

            if (bg3Tittle != null) {
                bg3Tittle.transform.localPosition = new Vector3(bg3Tittle.transform.localPosition.x, auxBG6, bg3Tittle.transform.localPosition.z);
            }

            if (bg4Tittle != null) {
                bg4Tittle.transform.localPosition = new Vector3(bg4Tittle.transform.localPosition.x, auxBG7, bg4Tittle.transform.localPosition.z);
            }

            txt2.transform.localPosition = new Vector3(txt2.transform.localPosition.x, aux12, txt2.transform.localPosition.z);

            if (goBtns2 != null) {
                rt = goBtns2.transform as RectTransform;
            }  
            rt.sizeDelta = new Vector2(rt.sizeDelta.x, aux7);

            if (goMenuBtns2 != null) {
                goMenuBtns2.transform.localPosition = new Vector3(goMenuBtns2.transform.localPosition.x, aux8, goMenuBtns2.transform.localPosition.z);
            }

            btnClose2.transform.localPosition = new Vector3(btnClose2.transform.localPosition.x, aux9, btnClose2.transform.localPosition.z);


            bg4.rectTransform.sizeDelta = new Vector2(bg4.rectTransform.sizeDelta.x, aux14);
            bg5back.rectTransform.sizeDelta = new Vector2(bg5back.rectTransform.sizeDelta.x, aux13);
            bg6back.rectTransform.sizeDelta = new Vector2(bg6back.rectTransform.sizeDelta.x, auxBG8);
            bg5Tittle.transform.localPosition = new Vector3(bg5Tittle.transform.localPosition.x, auxBG9, bg5Tittle.transform.localPosition.z);
            bg6Tittle.transform.localPosition = new Vector3(bg6Tittle.transform.localPosition.x, auxBG10, bg6Tittle.transform.localPosition.z);
            txt3.transform.localPosition = new Vector3(txt3.transform.localPosition.x, aux15, txt3.transform.localPosition.z);

            rt = goBtns3.transform as RectTransform;
            rt.sizeDelta = new Vector2(rt.sizeDelta.x, aux16);
            goMenuBtns3.transform.localPosition = new Vector3(goMenuBtns3.transform.localPosition.x, aux17, goMenuBtns3.transform.localPosition.z);
            btnClose3.transform.localPosition = new Vector3(btnClose3.transform.localPosition.x, aux18, btnClose3.transform.localPosition.z);

            bg5.rectTransform.sizeDelta = new Vector2(bg5.rectTransform.sizeDelta.x, aux20);
            bg7back.rectTransform.sizeDelta = new Vector2(bg7back.rectTransform.sizeDelta.x, aux19);
            bg8back.rectTransform.sizeDelta = new Vector2(bg8back.rectTransform.sizeDelta.x, auxBG11);
            bg7Tittle.transform.localPosition = new Vector3(bg7Tittle.transform.localPosition.x, auxBG12, bg7Tittle.transform.localPosition.z);
            bg8Tittle.transform.localPosition = new Vector3(bg8Tittle.transform.localPosition.x, auxBG13, bg8Tittle.transform.localPosition.z);
            txt4.transform.localPosition = new Vector3(txt4.transform.localPosition.x, aux21, txt4.transform.localPosition.z);

            rt = goBtns4.transform as RectTransform;
            rt.sizeDelta = new Vector2(rt.sizeDelta.x, aux22);
            goMenuBtns4.transform.localPosition = new Vector3(goMenuBtns4.transform.localPosition.x, aux23, goMenuBtns4.transform.localPosition.z);
            btnClose4.transform.localPosition = new Vector3(btnClose4.transform.localPosition.x, aux24, btnClose4.transform.localPosition.z);


            // PlayerPrefs.GetInt returns 0 for a missing key, so the shop is moved only when the
            // stored value is exactly 2. In every other case it stays wherever it currently is.
            if (PlayerPrefs.GetInt("ShopAbierta") == 2)
            {
                shop.transform.localPosition = new Vector3(shop.transform.localPosition.x, auxShop, shop.transform.localPosition.z);
            }

            // Resetting to 1 re-arms the landscape branch, so the next landscape event shifts
            // everything again from the freshly restored baselines.
            rotation = 1;
            camH.enabled = false;
            camV.enabled = true;
        }
        else if (Screen.orientation == ScreenOrientation.Landscape || Screen.orientation == ScreenOrientation.LandscapeRight || Screen.orientation == ScreenOrientation.LandscapeLeft)
        {
            if (txtCamera != null)
            {
                txtCamera.text = Screen.orientation + " LANDSCAPE";
            }

            // The cameras are switched before the guard, so they still follow every landscape
            // event even when the layout shift is skipped.
            camH.enabled = true;
            camV.enabled = false;

            // The guard prevents stacking. Going from LandscapeLeft to LandscapeRight would
            // otherwise subtract again, turning an 1200-high panel into 800 and then 400 instead
            // of staying at 800.
            if (rotation == 2)
            {
                return;
            }
            rotation = 2;


            // These offsets are relative to the current values, which equal the baselines at this
            // point because rotation was 1. For example, a title at y 300 moves to 100, and a
            // background 1200 high becomes 800. The heights drop by 400 while the positions drop
            // by 200, half as much.
            bg2.rectTransform.sizeDelta = new Vector2(bg2.rectTransform.sizeDelta.x, bg2.rectTransform.sizeDelta.y - 400);
            bg1back.rectTransform.sizeDelta = new Vector2(bg1back.rectTransform.sizeDelta.x, bg1back.rectTransform.sizeDelta.y - 400);
            bg2back.rectTransform.sizeDelta = new Vector2(bg2back.rectTransform.sizeDelta.x, bg2back.rectTransform.sizeDelta.y - 400);
            bg1Tittle.transform.localPosition = new Vector3(bg1Tittle.transform.localPosition.x, bg1Tittle.transform.localPosition.y - 200, bg1Tittle.transform.localPosition.z);
            bg2Tittle.transform.localPosition = new Vector3(bg2Tittle.transform.localPosition.x, bg2Tittle.transform.localPosition.y - 200, bg2Tittle.transform.localPosition.z);
            txt1.transform.localPosition = new Vector3(txt1.transform.localPosition.x, txt1.transform.localPosition.y - 200, txt1.transform.localPosition.z);

            rt = goBtns.transform as RectTransform;
            rt.sizeDelta = new Vector2(rt.sizeDelta.x, rt.sizeDelta.y - 400);
            goMenuBtns.transform.localPosition = new Vector3(goMenuBtns.transform.localPosition.x, goMenuBtns.transform.localPosition.y - 200, goMenuBtns.transform.localPosition.z);
            btnClose.transform.localPosition = new Vector3(btnClose.transform.localPosition.x, btnClose.transform.localPosition.y - 200, btnClose.transform.localPosition.z);

            bg3.rectTransform.sizeDelta = new Vector2(bg3.rectTransform.sizeDelta.x, bg3.rectTransform.sizeDelta.y - 400);
            bg3back.rectTransform.sizeDelta = new Vector2(bg3back.rectTransform.sizeDelta.x, bg3back.rectTransform.sizeDelta.y - 400);
            if (bg4back != null) {
                bg4back.rectTransform.sizeDelta = new Vector2(bg4back.rectTransform.sizeDelta.x, bg4back.rectTransform.sizeDelta.y - 400);
            }
            if (bg3Tittle != null) {
                bg3Tittle.transform.localPosition = new Vector3(bg3Tittle.transform.localPosition.x, bg3Tittle.transform.localPosition.y - 200, bg3Tittle.transform.localPosition.z);
            }
            if (bg4Tittle != null) {
                bg4Tittle.transform.localPosition = new Vector3(bg4Tittle.transform.localPosition.x, bg4Tittle.transform.localPosition.y - 200, bg4Tittle.transform.localPosition.z);
            }
            txt2.transform.localPosition = new Vector3(txt2.transform.localPosition.x, txt2.transform.localPosition.y - 200, txt2.transform.localPosition.z);

            // The resize sits inside the null check here, so with no goBtns2 nothing in this group
            // is resized in landscape.
            if (goBtns2 != null) {
                rt = goBtns2.transform as RectTransform;
                rt.sizeDelta = new Vector2(rt.sizeDelta.x, rt.sizeDelta.y - 400);
            }
            if (goMenuBtns2 != null) {
                goMenuBtns2.transform.localPosition = new Vector3(goMenuBtns2.transform.localPosition.x, goMenuBtns2.transform.localPosition.y - 200, goMenuBtns2.transform.localPosition.z);
            }
            btnClose2.transform.localPosition = new Vector3(btnClose2.transform.localPosition.x, btnClose2.transform.localPosition.y - 200, btnClose2.transform.localPosition.z);


            bg4.rectTransform.sizeDelta = new Vector2(bg4.rectTransform.sizeDelta.x, bg4.rectTransform.sizeDelta.y - 400);
            bg5back.rectTransform.sizeDelta = new Vector2(bg5back.rectTransform.sizeDelta.x, bg5back.rectTransform.sizeDelta.y - 400);
            bg6back.rectTransform.sizeDelta = new Vector2(bg6back.rectTransform.sizeDelta.x, bg6back.rectTransform.sizeDelta.y - 400);
            bg5Tittle.transform.localPosition = new Vector3(bg5Tittle.transform.localPosition.x, bg5Tittle.transform.localPosition.y - 200, bg5Tittle.transform.localPosition.z);
            bg6Tittle.transform.localPosition = new Vector3(bg6Tittle.transform.localPosition.x, bg6Tittle.transform.localPosition.y - 200, bg6Tittle.transform.localPosition.z);
            txt3.transform.localPosition = new Vector3(txt3.transform.localPosition.x, txt3.transform.localPosition.y - 200, txt3.transform.localPosition.z);

            rt = goBtns3.transform as RectTransform;
            rt.sizeDelta = new Vector2(rt.sizeDelta.x, rt.sizeDelta.y - 400);
            goMenuBtns3.transform.localPosition = new Vector3(goMenuBtns3.transform.localPosition.x, goMenuBtns3.transform.localPosition.y - 200, goMenuBtns3.transform.localPosition.z);
            btnClose3.transform.localPosition = new Vector3(btnClose3.transform.localPosition.x, btnClose3.transform.localPosition.y - 200, btnClose3.transform.localPosition.z);

            bg5.rectTransform.sizeDelta = new Vector2(bg5.rectTransform.sizeDelta.x, bg5.rectTransform.sizeDelta.y - 400);
            bg7back.rectTransform.sizeDelta = new Vector2(bg7back.rectTransform.sizeDelta.x, bg7back.rectTransform.sizeDelta.y - 400);
            bg8back.rectTransform.sizeDelta = new Vector2(bg8back.rectTransform.sizeDelta.x, bg8back.rectTransform.sizeDelta.y - 400);
            bg7Tittle.transform.localPosition = new Vector3(bg7Tittle.transform.localPosition.x, bg7Tittle.transform.localPosition.y - 200, bg7Tittle.transform.localPosition.z);
            bg8Tittle.transform.localPosition = new Vector3(bg8Tittle.transform.localPosition.x, bg8Tittle.transform.localPosition.y - 200, bg8Tittle.transform.localPosition.z);
            txt4.transform.localPosition = new Vector3(txt4.transform.localPosition.x, txt4.transform.localPosition.y - 200, txt4.transform.localPosition.z);

            rt = goBtns4.transform as RectTransform;
            rt.sizeDelta = new Vector2(rt.sizeDelta.x, rt.sizeDelta.y - 400);
            goMenuBtns4.transform.localPosition = new Vector3(goMenuBtns4.transform.localPosition.x, goMenuBtns4.transform.localPosition.y - 200, goMenuBtns4.transform.localPosition.z);
            btnClose4.transform.localPosition = new Vector3(btnClose4.transform.localPosition.x, btnClose4.transform.localPosition.y - 200, btnClose4.transform.localPosition.z);

			// The shop uses a fixed offset from its baseline rather than the -200 shift. Its
			// landscape Y is auxShop + 150, for example 150 when the recorded value is 0.
			if (PlayerPrefs.GetInt("ShopAbierta") == 2)
            {
				shop.transform.localPosition = new Vector3(shop.transform.localPosition.x, auxShop + 150, shop.transform.localPosition.z);
            }
        }     
    }







    // Update is called once per frame
    void Update() {
        
    }

    /// <summary>
    /// Forces the vertical camera on without touching the layout or rotation. The next orientation
    /// event sets the cameras again according to the screen.
    /// </summary>
    public void CameraSel()
    {
        camV.enabled = true;
        camH.enabled = false;
    }

    public void CameraForBg()
    {
         
    }
}
