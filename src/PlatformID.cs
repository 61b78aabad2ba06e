/*
 * Platform bits 1, 2 and 4; OR-ing them gives distinct values, so Android | IOS = 3.
 */
using UnityEngine;

public enum PlatformID
{
    Android = 0x01,
    IOS = 0x02,
    WindowsPhone = 0x04
}
