/*
 * Two search strategies: ArraySort, which is 0 and the default, and Linq.
 */
using UnityEngine;

namespace UnityEngine.UI.Extensions
{
    public enum AutoCompleteSearchType
    {
        ArraySort,
        Linq
    }
}
