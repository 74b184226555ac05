/*
 * Adjusts the settings screen to the data-collection consent flag read from GameControll at start.
 * The share button is shown only when data collection is allowed, and otherwise each listed
 * settings button is shifted vertically by YOffest local units.
 */
using UnityEngine;

public class COPPAMap : MonoBehaviour
{
    [Header("Settings")]
    [SerializeField] GameObject ShareButton;
    [SerializeField] GameObject[] settingButtonsToMove;
    [SerializeField] int YOffest;

    private bool allowDataSave;

    // Start is called before the first frame update
    void Start()
    {
        allowDataSave = GameControll.instance.allowDataCollection;

        checkFacebookConnections();

        ShareButton.SetActive(allowDataSave);
    }

    void checkFacebookConnections()
    {
        if (!allowDataSave)
        {
            for (int i = 0; i < settingButtonsToMove.Length; i++)
            {
                // Only y changes; x and z keep their current values.
                settingButtonsToMove[i].transform.localPosition = new Vector3(settingButtonsToMove[i].transform.localPosition.x, settingButtonsToMove[i].transform.localPosition.y + YOffest, settingButtonsToMove[i].transform.localPosition.z);
            }
        }
    }
}
