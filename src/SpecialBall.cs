/*
 * Two special ball kinds; Set is 0 and therefore the default.
 */
using UnityEngine;

public enum SpecialBall
{
    Set,
    Match
}
