/*
 * Trigger kinds; Non comes first and equals 0, so it is the default.
 */
using UnityEngine;

namespace PlayerAvatar
{
    public enum TriggerType
    {
        Non,
        LeftHand,
        RightHand,
        RightHandServe,
        AirAttack,
        Body
    }
}
