/*
 * Groups the hint object, hint button, animation holder, the two timing values, and the coin
 * animators with their state values.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class HintL9 {
	public GameObject hint;
	public Button btnHint;
	/// <summary>
	/// These are hidden from the inspector, but Unity still serializes them because they are
	/// public.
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
