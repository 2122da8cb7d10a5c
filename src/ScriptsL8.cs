/*
 * Serializable holder referencing a HighScoreMenu and a PenaltyPauseMenu component.
 */
using System;
using UnityEngine;

[Serializable]
public class ScriptsL8
{
    public HighScoreMenu highScoreScript;
    public PenaltyPauseMenu penaltyPauseMenuScript;
}
