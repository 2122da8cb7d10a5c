/*
 * Serializable holder for the combo image and per-multiplier flags hidden from the Inspector.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class CombosL2
{
	public Image comboFull;
	[HideInInspector] public bool combo2x;
	[HideInInspector] public bool combo3x;
	[HideInInspector] public bool combo4x;
	[HideInInspector] public bool combo5x;
	[HideInInspector] public bool combo6x;
}
