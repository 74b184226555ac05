using UnityEngine;
using UnityEngine.UI;

// The promotion of the new store sold for money: shows what its product (CListProduct) gives and costs
public class SellItemIAP_Promo : MonoBehaviour
{
    public string productId = "bundle_1";
    public Text priceText;
    public Text coinsText;
    public Text boostersText;

    public void setValuesOffer()
    {
        CProduct product = CListProduct.getProdutById(productId);
        priceText.text = "¥" + product.Price;
        coinsText.text = "x" + product.Coins;
        boostersText.text = "x" + product.Boosters;
    }
}
