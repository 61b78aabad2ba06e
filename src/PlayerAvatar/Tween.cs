/*
 * Maps an input float x to a float through Progress.
 */
using UnityEngine;

namespace PlayerAvatar
{
    public interface Tween
    {
        float Progress(float x);
    }
}
