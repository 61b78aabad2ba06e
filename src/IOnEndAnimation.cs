/*
 * Single argument-less callback, OnEndAnimation.
 */
using UnityEngine;

public interface IOnEndAnimation
{
    void OnEndAnimation();
}
