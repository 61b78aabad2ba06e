/*
 * Super power advanced by an Update call that takes a float time.
 */
using UnityEngine;

namespace SuperPowers
{
    public interface ITimedSuperPower
    {
        void Update(float time);
    }
}
