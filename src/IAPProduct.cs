/*
 * Purchasable product contract: a string ID, a Unity Purchasing ProductType, and Consume.
 */
using UnityEngine.Purchasing;
public interface IAPProduct
{
    string ID { get; }
    ProductType ProductType { get; }
    void Consume();
}
