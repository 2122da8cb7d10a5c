/*
 * Holds references to the high score and penalty pause menu components.
 */
using System;

[System.Serializable]
public class ScriptsL9 {
	public HighScoreMenu highScoreScript;
	public PenaltyPauseMenu penaltyPauseMenuScript;
}
