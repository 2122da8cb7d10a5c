/*
 * Serializable holder of hint button, timing and coin animator settings for the Inspector.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class HintL2
{
	public GameObject hint;
	public Button btnHint;
	/// <summary>
	/// Serialized but hidden from the Inspector, like the two state ints.
	/// </summary>
	[HideInInspector] public bool hintOn;

	public GameObject buttonHintAnimHolder;
	public float hintInactivityTime;
	public float hintDisableTime;
	[HideInInspector] public int lostCoinsState;
	[HideInInspector] public int buyCoinsState;
	public Animator lostCoinsAnimator;
	public Animator buyCoinsAnimator;
}
