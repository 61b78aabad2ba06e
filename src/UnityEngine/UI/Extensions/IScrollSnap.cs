/*
 * Internal contract for a paged scroll view: change page, toggle lerping, report the current page,
 * and start a screen change.
 */
using UnityEngine;
using UnityEngine.Assertions;
using UnityEngine.UI;

namespace UnityEngine.UI.Extensions
{
    internal interface IScrollSnap
    {
        void ChangePage(int page);
        void SetLerp(bool value);
        int CurrentPage();
        void StartScreenChange();
    }
}
