/*
 * Avatar state tags; Non comes first, so it is the 0 an unset field holds, while Idle is a
 * separate last member.
 */
using UnityEngine;

namespace PlayerAvatar
{
    public enum AvatarStateType
    {
        Non,
        Standing,
        Moving,
        Jump,
        AirAttack,
        TopHit,
        BottomHit,
        Slide,
        ServeOverhead,
        JumpServe,
        FloaterServe,
        OnFire,
        OnStun,
        MoveToPosition,
        Idle
    }
}
