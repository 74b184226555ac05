using System.Collections.Generic;

/// <summary>
/// A product of the China store: its goods id, name, price (yuan) and what it hands out (GameData).
/// </summary>
public class CProduct
{
    public string Id;
    public string Name;
    public float Price;
    public int Coins;
    public int Boosters;

    public CProduct(string id, string name, float price, int coins, int boosters)
    {
        Id = id;
        Name = name;
        Price = price;
        Coins = coins;
        Boosters = boosters;
    }
}

/// <summary>
/// The product table the goods ids name (PaySystem, GameData): coin packs coins_1..coins_7, bundles bundle_1..bundle_4.
/// </summary>
public class CListProduct
{
    static readonly List<CProduct> products = new List<CProduct>
    {
        new CProduct("coins_1", "100 Coins", 6f, 100, 0),
        new CProduct("coins_2", "220 Coins", 12f, 220, 0),
        new CProduct("coins_3", "600 Coins", 30f, 600, 0),
        new CProduct("coins_4", "1400 Coins", 68f, 1400, 0),
        new CProduct("coins_5", "2800 Coins", 128f, 2800, 0),
        new CProduct("coins_6", "4500 Coins", 198f, 4500, 0),
        new CProduct("coins_7", "8000 Coins", 328f, 8000, 0),
        new CProduct("bundle_1", "Starter Bundle", 6f, 100, 1),
        new CProduct("bundle_2", "Small Bundle", 18f, 300, 3),
        new CProduct("bundle_3", "Big Bundle", 30f, 500, 5),
        new CProduct("bundle_4", "Mega Bundle", 68f, 1200, 10),
    };

    public static CProduct getProdutById(string id)
    {
        return products.Find(p => p.Id == id);
    }
}
