/*
 * Serializable group of hint objects, button, timing values, two animators and their state values.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class HintL8
{
    public GameObject hint;
    public Button btnHint;
    /// <summary>
    /// Hidden from the inspector but still public, so code elsewhere can set it.
    /// </summary>
    [HideInInspector]
    public bool hintOn;
    public GameObject buttonHintAnimHolder;
    public float hintInactivityTime;
    public float hintDisableTime;
    [HideInInspector]
    public int lostCoinsState;
    [HideInInspector]
    public int buyCoinsState;
    public Animator lostCoinsAnimator;
    public Animator buyCoinsAnimator;
}
