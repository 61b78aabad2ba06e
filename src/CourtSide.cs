/*
 * Court sides Left = 1 and Right = 2; an unset CourtSide field holds 0, which matches neither.
 */
using UnityEngine;

[System.Serializable]
public enum CourtSide
{
    Left = 1,
    Right = 2
}
