/*
 * Active super power contract: an Expired flag, its SuperPower type, and Dispose.
 */
using UnityEngine;

namespace SuperPowers
{
    public interface ISuperPower
    {
        bool Expired { get; }
        SuperPower PowerType { get; }
        void Dispose();
    }
}
