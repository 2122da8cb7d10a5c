/*
 * Bundles the bingo object, its multiplier label and its animator into one group of inspector
 * fields.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class BingoL9 {
	public GameObject bingo;
	public Text bingoMultiplierText;
	public Animator bingoAnimator;
	[HideInInspector]
	public int bingoStateHash;
}
