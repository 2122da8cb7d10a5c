/*
 * Serializable group of the bingo object, its multiplier text, animator and state hash.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class BingoL8
{
    public GameObject bingo;
    public Text bingoMultiplierText;
    public Animator bingoAnimator;
    [HideInInspector]
    public int bingoStateHash;
}
