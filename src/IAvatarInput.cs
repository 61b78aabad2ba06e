/*
 * Avatar input source with an UpdateInput call and an Unregister hook.
 */
using UnityEngine;

public interface IAvatarInput
{
    void UpdateInput();
    void Unregister();
}
