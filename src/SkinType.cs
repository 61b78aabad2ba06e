/*
 * Skin tiers 1–3 with no 0 member; analytics listeners log the names, such as SPECIAL.
 */
using UnityEngine;

public enum SkinType
{
    NORMAL = 1,
    SPECIAL = 2,
    LEGENDARY = 3
}
