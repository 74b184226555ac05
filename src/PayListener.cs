using UnityEngine;

/// <summary>
/// Told how a payment went (MarReceive.initPayListener): code 0 paid, 1 failed.
/// </summary>
public abstract class PayListener : MonoBehaviour
{
    public abstract void PayResult(int code, string productId, string orderId);
}
