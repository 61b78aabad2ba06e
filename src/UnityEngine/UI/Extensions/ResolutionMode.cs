/*
 * Resolution modes None, PerSegment and PerLine; None is 0, the default.
 */
namespace UnityEngine.UI.Extensions
{
    public enum ResolutionMode
    {
        None,
        PerSegment,
        PerLine
    }
}
