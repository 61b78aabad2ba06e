/*
 * Tags for AI states; Idle comes first, so it is the default value 0.
 */
using UnityEngine;

public enum AIStateType
{
    Idle,
    Move,
    GroundAttack,
    AirAttack,
    Serve,
    Jump,
    FakeAttack,
    Fake
}
