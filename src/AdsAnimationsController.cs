/*
 * Plays an ad's appear and disappear animations through the Animator on this GameObject by setting
 * a trigger, keeps the given callback, and runs it when the matching end method is called from
 * outside this class.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class AdsAnimationsController : MonoBehaviour
{
    /// <summary>
    /// Only the latest callback is kept, and it is not cleared after running, so a repeated end
    /// call invokes it again.
    /// </summary>
    protected Action onApearAnimationEndCallback;
    protected Action onDisapearAnimationEndCallback;

    private string apearAnimationTrigger = "Apear";
    private string disapearAnimationTrigger = "Disapear";

    protected Animator animator;

    private void Awake()
    {
        animator = GetComponent<Animator>();
    }

    public void PlayApearAnimation(Action callback)
    {
        onApearAnimationEndCallback = callback;
        animator.SetTrigger(apearAnimationTrigger);
    }

    public void PlayDisapearAnimation(Action callback)
    {
        onDisapearAnimationEndCallback = callback;
        animator.SetTrigger(disapearAnimationTrigger);
    }

    public void OnApearAnimationEnd()
    {
        if (onApearAnimationEndCallback != null)
        {
            onApearAnimationEndCallback();
        }
    }

    public void OnDisapearAnimationEnd()
    {
        if (onDisapearAnimationEndCallback != null)
        {
            onDisapearAnimationEndCallback();
        }
    }
}
