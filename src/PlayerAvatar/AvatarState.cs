/*
 * Internal avatar state contract; OnStateUpdate takes a horizontal float and returns an
 * AvatarState.
 */
using UnityEngine;

namespace PlayerAvatar
{
    internal interface AvatarState
    {
        void OnStateEnter();
        void OnStateExit();
        AvatarState OnStateUpdate(float horizontal);
        AvatarStateType StateType();
    }
}
