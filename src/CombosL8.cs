/*
 * Serializable holder for a combo image plus five flags, combo2x through combo6x, hidden from the
 * inspector but writable by code.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class CombosL8
{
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
