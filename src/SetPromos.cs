using System;
using UnityEngine;

// The new store's promotions: promo N (1..4, the bundles bundle_1..bundle_4) is on sale while PlayerPrefs "promoN" is N
// (ManagerWindow_v2 sets it at the levels that bring it); saveTimePromo keeps when its sale ends, hoursPromo hours on
// (PlayerPrefs "TimePromoN")
public class SetPromos : MonoBehaviour
{
    public GameObject[] promos;
    public int hoursPromo = 24;

    public void setPromos()
    {
        for (int i = 0; i < promos.Length; i++)
        {
            promos[i].SetActive(PlayerPrefs.GetInt("promo" + (i + 1)) == i + 1);
        }
    }

    public void saveTimePromo(int promo)
    {
        DateTime endPromo = DateTime.Now.Add(new TimeSpan(0, hoursPromo, 0, 0));
        PlayerPrefs.SetString("TimePromo" + promo, endPromo.ToBinary().ToString());
    }
}
