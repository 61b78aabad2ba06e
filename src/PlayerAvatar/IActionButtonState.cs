/*
 * Handles a button press, keyed by a string button type, and returns an AvatarState.
 */
using UnityEngine;

namespace PlayerAvatar
{
    internal interface IActionButtonState
    {
        AvatarState OnActionButtonPressed(string buttonType);
    }
}
