/*
 * Four gradient directions; Vertical is 0 and therefore the default.
 */
using UnityEngine;

namespace UnityEngine.UI.Extensions
{
    public enum GradientDir
    {
        Vertical,
        Horizontal,
        DiagonalLeftToRight,
        DiagonalRightToLeft
    }
}
