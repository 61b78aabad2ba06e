/*
 * Animates a UI Image's fill amount toward a target level at a fixed rate. Awake caches the Image
 * and starts a never-ending coroutine that calls MoveBar once per physics step. ChangeBarLevel
 * shifts the target by a delta, while SetBarLevelImmediately jumps to a level.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class StaminaBar : MonoBehaviour
{
    public bool IsBarMoving
    {
        get
        {
            return isBarMoving;
        }
    }
    
    public float BarLevelTarget
    {
        set
        {
            barLevelTarget = value;
        }
    }
    
    public float BarLevel
    {
        get
        {
            return barLevel;
        }
    }
    
    /// <summary>
    /// Fill units per second; with a fixedDeltaTime of 0.02, each step moves 0.02, so going from
    /// 0.5 to 0.3 takes about ten steps.
    /// </summary>
    private float speed = 1f;

    private float barLevel;

    private float barLevelTarget;

    private Image bar;

    private bool isBarMoving;

    private void Awake()
    {
        bar = GetComponent<Image>();
        StartCoroutine(MovingBar());
    }
    
    public void SetBarLevelImmediately(float level)
    {
        barLevelTarget = level;
        barLevel = barLevelTarget;
        isBarMoving = false;
        bar.fillAmount = barLevel;
    }

    public void ChangeBarLevel(float barLevelToChange)
    {
        barLevelTarget += barLevelToChange;
        isBarMoving = true;
        // Takes one step at once, in addition to the coroutine's steps.
        MoveBar();
    }

    private IEnumerator MovingBar()
    {
        while(true)
        {
            MoveBar();
            yield return new WaitForFixedUpdate();
        }
    }

    private void MoveBar()
    {
        if(barLevelTarget < barLevel)
        {
            barLevel -= speed * Time.fixedDeltaTime;
            // Clamping to the target prevents overshoot and marks the movement finished.
            if(barLevel < barLevelTarget)
            {
                barLevel = barLevelTarget;
                isBarMoving = false;
            }
        }
        else if(barLevelTarget > barLevel)
        {
            barLevel += speed * Time.fixedDeltaTime;
            if(barLevel > barLevelTarget)
            {
                barLevel = barLevelTarget;
                isBarMoving = false;
            }
        }
        bar.fillAmount = barLevel;
    }
}
