/*
 * A plain data holder, filled field by field or through the name, id and price constructor, then
 * turned into a six-key LitJson object by ToString.
 */
using LitJson;

namespace Martian
{
    /// <summary>
    /// 商品: a pay request's goods; ToString() is the message sent to Android with EventType.Pay
    /// </summary>
    public class Goods
    {
        public string goodsID;
        public string goodsName;
        public float price;
        public string extrasParams = "";
        public string cpOrderID;
        public string description = "";

        public Goods()
        {
        }

        public Goods(string goodsName, string goodsId, float price)
        {
            this.goodsName = goodsName;
            this.goodsID = goodsId;
            this.price = price;
        }

        public override string ToString()
        {
            // The keys are spelled differently from the fields, with goodsID becoming goodsId and
            // cpOrderID becoming cpOrderId; whatever callers set before ToString is what gets
            // serialized.
            JsonData data = new JsonData();
            data["goodsId"] = goodsID;
            data["goodsName"] = goodsName;
            data["price"] = price;
            data["cpOrderId"] = cpOrderID;
            data["extrasParams"] = extrasParams;
            data["description"] = description;
            return data.ToJson();
        }
    }
}
