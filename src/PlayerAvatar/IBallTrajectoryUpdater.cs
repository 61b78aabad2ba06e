/*
 * Single bool query, IsBallTrajectoryUpdating, for avatar components.
 */
using UnityEngine;

namespace PlayerAvatar
{
    internal interface IBallTrajectoryUpdater
    {
        bool IsBallTrajectoryUpdating();
    }
}
