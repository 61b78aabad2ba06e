/*
 * Handles a button release, keyed by a string button type, and returns an AvatarState.
 */
using UnityEngine;

namespace PlayerAvatar
{
    internal interface IActionButtonReleaseState
    {
        AvatarState OnActionButtonReleased(string buttonType);
    }
}
