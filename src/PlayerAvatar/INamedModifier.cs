/*
 * Exposes an int InstanceID for identifying a modifier instance.
 */
using UnityEngine;

namespace PlayerAvatar
{
    public interface INamedModifier
    {
        int InstanceID { get; }
    }
}
