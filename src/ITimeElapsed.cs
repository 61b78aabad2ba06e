/*
 * Receives an elapsed time, as a double, through TimeElapsed.
 */
using UnityEngine;

public interface ITimeElapsed
{
    void TimeElapsed(double seconds);
}
