/*
 * Gradient scope, Global or Local; Global is 0 and the default.
 */
using UnityEngine;

namespace UnityEngine.UI.Extensions
{
    public enum GradientMode
    {
        Global,
        Local
    }
}
