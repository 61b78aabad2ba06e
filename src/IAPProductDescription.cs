/*
 * Single-method contract that returns a product description as a string.
 */
using UnityEngine.Purchasing;
public interface IAPProductDescription
{
    string Description();
}
