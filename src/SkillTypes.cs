/*
 * Skill IDs come in hundred-blocks, so integer division by 100 gives 1–4; JumpHeight, 202, gives
 * 2.
 */
using UnityEngine;

public enum SkillTypes
{
    ServePower = 100,
    ServeTechnique = 101,

    AirAttackPower = 200,
    GroundAttackRange = 201,
    JumpHeight = 202,

    MovementSpeed = 300,
    MaxStamina = 301,
    StaminaRestore = 302,

    SuperpowerChargeSpeed = 400,

    Negotiations = 401,
}
