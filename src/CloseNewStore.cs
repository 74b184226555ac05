/*
 * Closes the store window. click sets a flag and plays a sound, and the next Update shrinks the
 * store to zero scale over 0.45 s. hideStoreWindow then hides the block panel and moves the store
 * to storePos's local position.
 */
using DG.Tweening;
using UnityEngine;

public class CloseNewStore : MonoBehaviour
{

    public GameObject store;
    public GameObject storePos;
    public GameObject storeHide;
    public AudioClip movingSound;

    private bool moveFlag;

    public GameObject panelBlock;

    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        if (moveFlag)
        {
            // Without storePos the flag is cleared and no animation runs, since hideStoreWindow
            // reads storePos.
            if (storePos != null)
            {
                store.transform.DOScale(new Vector3(0, 0, 0), 0.45f).SetEase(Ease.InCirc, 1f, -1f).OnComplete(hideStoreWindow);
                PlayerPrefs.GetInt("ShopAbierta", 1);
                moveFlag = false;
            }
            else
            {
                PlayerPrefs.GetInt("ShopAbierta", 1);
                moveFlag = false;
            }
        }
    }

    public void click()
    {
        Debug.Log("Clicked Store");
        // The tween itself starts in the next Update, not here.
        moveFlag = true;
        AudioSource.PlayClipAtPoint(movingSound, Camera.main.transform.position, 1.0f);
    }

    public void hideStoreWindow()
    {
        if (panelBlock != null)
        {
            panelBlock.SetActive(false);
        }

        store.transform.localPosition = storePos.transform.localPosition;
    }
}
