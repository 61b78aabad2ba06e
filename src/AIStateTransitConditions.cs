/*
 * Single-method contract that reports, as a bool, whether its conditions hold.
 */
using UnityEngine;

public interface AIStateTransitConditions
{
    bool CheckConditions();
}
