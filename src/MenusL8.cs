/*
 * Serializable holder of six menu GameObject references, kept together in one field.
 */
using System;
using UnityEngine;

[Serializable]
public class MenusL8
{
    public GameObject gamePlayMenu;
    public GameObject highScoreMenu;
    public GameObject pauseMenu;
    public GameObject penaltyPauseMenu;
    public GameObject startMenu;
    public GameObject videoForCoinsMenu;
}
