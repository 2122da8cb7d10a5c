/*
 * Serializable holder of six menu root objects, assigned together in the Inspector.
 */
using UnityEngine;

[System.Serializable]
public class MenusL2
{
	public GameObject gamePlayMenu;
	public GameObject highScoreMenu;
	public GameObject pauseMenu;
	public GameObject penaltyPauseMenu;
	public GameObject startMenu;
	public GameObject videoForCoinsMenu;
}
