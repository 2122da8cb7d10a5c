/*
 * Holds a combo fill image plus hidden flags for the 2x through 6x combo levels.
 */
using UnityEngine;
using System;
using UnityEngine.UI;

[System.Serializable]
public class CombosL9 {
	public Image comboFull;
	[HideInInspector]
	public bool combo2x;
	[HideInInspector]
	public bool combo3x;
	[HideInInspector]
	public bool combo4x;
	[HideInInspector]
	public bool combo5x;
	[HideInInspector]
	public bool combo6x;
}
