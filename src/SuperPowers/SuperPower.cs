/*
 * Super power IDs. Non = 0 is the default, values 1–7 run in sequence, then a separate block runs
 * from 100 to 102. Analytics listeners log these member names through ToString.
 */
using UnityEngine;

namespace SuperPowers
{
    public enum SuperPower
    {
        Non = 0,
        FireBall = 1,
        FakeBalls = 2,
        VanishingBall = 3,
        SlowerOpponentMovement = 4,
        RockThrow = 5,
        DisableOpponentPower = 6,
        AdditionalBall = 7,

        //Player defensive superpowers
        RestoreStamina = 100,
        FasterMovement = 101,
        InstantBlock = 102
    }
}
