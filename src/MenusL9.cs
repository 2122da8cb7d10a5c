/*
 * Serializable group referencing six menu screen objects, from gameplay and pause to start menus.
 */
using System;
using UnityEngine;

[System.Serializable]
public class MenusL9 {
	public GameObject gamePlayMenu;
	public GameObject highScoreMenu;
	public GameObject pauseMenu;
	public GameObject penaltyPauseMenu;
	public GameObject startMenu;
	public GameObject videoForCoinsMenu;
}
