/*
 * Exposes an Observable.Subject for activation and an Initialize that takes a PlayerAvatar.Player.
 */
using UnityEngine;

public interface ISuperPowerActivator
{
    Observable.Subject OnSuperPowerActivated { get;}
    void Initialize(PlayerAvatar.Player player);
}
