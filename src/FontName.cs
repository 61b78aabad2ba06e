/*
 * Font identifiers; NONE = 0 is what an unset field holds.
 */
using UnityEngine;

public enum FontName
{
    NONE = 0,
    Exo_ExtraBold = 1
}
