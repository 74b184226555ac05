using UnityEngine;

/// <summary>
/// On the "Launch" object: hands out what was bought or given by a gift code (NativeManager, PaySystem), by goods id.
/// Coins go to "totalcoins", the coins the shop spends (SellItem); a bundle's boosters to each booster count.
/// </summary>
public class GameData : MonoBehaviour
{
    public void responceData(string goodsId)
    {
        CProduct product = CListProduct.getProdutById(goodsId);
        if (product == null)
        {
            Debug.Log("responceData -- unknown goodsId:" + goodsId);
            return;
        }
        PlayerPrefs.SetInt("totalcoins", PlayerPrefs.GetInt("totalcoins") + product.Coins);
        if (product.Boosters > 0)
        {
            PlayerPrefs.SetInt("NumberArrowPowers", PlayerPrefs.GetInt("NumberArrowPowers") + product.Boosters);
            PlayerPrefs.SetInt("NumberBombsPowers", PlayerPrefs.GetInt("NumberBombsPowers") + product.Boosters);
            PlayerPrefs.SetInt("NumberBoxesPowers", PlayerPrefs.GetInt("NumberBoxesPowers") + product.Boosters);
        }
        Debug.Log("responceData -- " + goodsId + " coins:" + PlayerPrefs.GetInt("totalcoins"));
    }
}
