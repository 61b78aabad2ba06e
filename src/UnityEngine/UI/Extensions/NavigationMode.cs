/*
 * Two navigation modes; Auto is 0 and therefore the default.
 */
using UnityEngine;

namespace UnityEngine.UI.Extensions
{
    public enum NavigationMode
    {
        Auto,
        Manual,
    }
}
