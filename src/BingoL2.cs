/*
 * Serializable holder of bingo display references; the state hash stays hidden.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class BingoL2
{
	public GameObject bingo;
	public Text bingoMultiplierText;

	public Animator bingoAnimator;
	[HideInInspector] public int bingoStateHash;
}
