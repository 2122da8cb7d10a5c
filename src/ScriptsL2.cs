/*
 * Serializable holder linking the high score and penalty pause menu components.
 */
using UnityEngine;

[System.Serializable]
public class ScriptsL2
{
	public HighScoreMenu highScoreScript;
	public PenaltyPauseMenu penaltyPauseMenuScript;
}
