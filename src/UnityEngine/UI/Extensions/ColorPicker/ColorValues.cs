/*
 * Channel selectors: R, G, B and A as 0–3, then Hue, Saturation and Value as 4–6.
 */
using UnityEngine;

namespace UnityEngine.UI.Extensions.ColorPicker
{
    public enum ColorValues
    {
        R,
        G,
        B,
        A,
        Hue,
        Saturation,
        Value
    }
}
