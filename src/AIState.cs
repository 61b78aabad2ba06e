/*
 * AI state contract; OnStateUpdate returns an AIState, and StateType reports its AIStateType tag.
 */
using UnityEngine;

public interface AIState
{
    void OnStateEnter();
    void OnStateExit();
    AIState OnStateUpdate();
    void PassAIParameters(AIParameters aiParameters);
    void CheckStateTransitConditions();
    AIStateType StateType();
}
