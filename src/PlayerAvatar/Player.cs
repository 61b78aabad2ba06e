/*
 * Declares Player, an empty Unity component, inside the PlayerAvatar namespace.
 */
using UnityEngine;

namespace PlayerAvatar
{
    public class Player : MonoBehaviour
    {
    }
}
