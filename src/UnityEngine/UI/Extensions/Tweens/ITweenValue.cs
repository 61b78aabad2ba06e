/*
 * Internal tween target that takes a float percentage and exposes duration, time-scale handling, a
 * target validity check and a completion hook.
 */
using UnityEngine;

namespace UnityEngine.UI.Extensions.Tweens
{
    internal interface ITweenValue
    {
        void TweenValue(float floatPercentage);

        bool ignoreTimeScale { get; }
        float duration { get; }

        bool ValidTarget();

        void Finished();
    }
}
