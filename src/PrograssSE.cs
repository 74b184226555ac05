/*
 * Fills a star progress bar. When a reward threshold is reached, it plays a sound and shows a
 * blocking panel with a gift animation, unless that gift is already claimed.
 */
using UnityEngine;

public class PrograssSE : MonoBehaviour {

    public UnityEngine.UI.Image imgBar;
    private int starsmax;
    public GameObject blockPanel, anim1, anim2;
    public AudioClip boxAppear;
	// Use this for initialization
	void Start () {
        starsmax = SqlQuery.getAllStarsSE();

        if (starsmax > 0)
        {
            // Fifteen stars fill the bar, so 9 stars gives 0.6.
            float grafica = (float)((float)starsmax / 15f);

            Debug.Log("STASR SE " + starsmax + "# "  + grafica);

            imgBar.fillAmount = grafica;

            // 10 to 14 stars offer the first gift and exactly 15 offers the second; above 15,
            // neither gift shows.
            if(starsmax >= 10 && starsmax<= 14)
            {
                if (PlayerPrefs.GetInt("Gift1Claimed") != 1)
                {
                    AudioSource.PlayClipAtPoint(boxAppear, Camera.main.transform.position);

                    blockPanel.SetActive(true);
                    anim1.SetActive(true);
                }
            }else if(starsmax == 15)
            {
                if (PlayerPrefs.GetInt("Gift2Claimed") != 1)
                {
                    AudioSource.PlayClipAtPoint(boxAppear, Camera.main.transform.position);

                    blockPanel.SetActive(true);
                    anim2.SetActive(true);
                }
            }
        }
        else
        {
            // Zero or fewer stars leaves the bar empty.
            imgBar.fillAmount = 0;
        }
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
