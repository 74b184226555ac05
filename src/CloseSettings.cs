/*
 * Closes the settings menu in two styles. click slides the menu toward menuHide at 2000 local
 * units per second in Update, stopping once its x reaches menuHide's x and restoring the buttons'
 * CanvasGroup alpha. The scale-based handlers shrink the menu to zero with DOTween and then
 * collapse blockPanel1, while clickClosePolicys simply deactivates the menu.
 */
using DG.Tweening;
using UnityEngine;

public class CloseSettings : MonoBehaviour
{

    public GameObject menu;
    public GameObject menuHide;
    public GameObject btns;
    public GameObject blockPanel;
    public AudioClip movingSound;
    public GameObject blockPanel1;

    private bool moveFlag;

    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        if (moveFlag)
        {
            // Example: at 60 fps each frame moves the menu about 33 units.
            float step = 2000 * Time.deltaTime;
            menu.transform.localPosition = Vector3.MoveTowards(menu.transform.localPosition, menuHide.transform.localPosition, step);
            // The slide stops once x reaches or passes menuHide's x. MoveTowards never overshoots,
            // so the slide ends on arrival when menuHide lies at an equal or larger x.
            if (menu.transform.localPosition.x >= menuHide.transform.localPosition.x)
            {
                moveFlag = false;
                if (btns != null)
                {
                    btns.GetComponent<CanvasGroup>().alpha = 1;
                }
            }
        }
    }

    public void click()
    {
        moveFlag = true;
        blockPanel.SetActive(false);
        AudioSource.PlayClipAtPoint(movingSound, Camera.main.transform.position, 1.0f);
    }
    public void clickClose()
    {
        menu.transform.DOScale(new Vector3(0, 0, 0), 0.45f).SetEase(Ease.InCirc, 1f, -1f).OnComplete(hideBlackPanel);
        
    }

    bool CheckPermissions()
    {
        return true;
    }

    public void OnGrantButtonPress()
    {
        OnBrowseGalleryButtonPress();
        menu.transform.DOScale(new Vector3(0, 0, 0), 0.45f).SetEase(Ease.InCirc, 1f, -1f).OnComplete(hideBlackPanel);
    }

    public void OnBrowseGalleryButtonPress()
    {
        Debug.Log("Browsing Gallery...");
    }
    public void clickClose2()
    {
        // Same scale-down as clickClose, but it starts after a 0.4 s delay.
        menu.transform.DOScale(new Vector3(0, 0, 0), 0.45f).SetEase(Ease.InCirc, 1f, -1f).SetDelay(0.4f).OnComplete(hideBlackPanel);
    }
    public void hideBlackPanel()
    {
        // The panel is hidden by scaling it to zero, not by deactivating it.
        blockPanel1.transform.localScale = new Vector3(0, 0, 0);
    }

    public void clickClosePolicys()
    {
        menu.SetActive(false);
    }

    public void clickClosePrivacy()
    {
        OnGrantButtonPress();
    }
}
