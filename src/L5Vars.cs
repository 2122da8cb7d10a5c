/*
 * Groups scene references and runtime flags into plain serializable classes with no methods, so a
 * Unity component holding them as fields shows each group as a foldout in the Inspector.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

[System.Serializable]
public class CombosL5
{
    public Image comboFull;
    /// <summary>
    /// These flags are hidden from the Inspector but stay public for code to read and set.
    /// </summary>
    [HideInInspector] public bool combo2x;
    [HideInInspector] public bool combo3x;
    [HideInInspector] public bool combo4x;
    [HideInInspector] public bool combo5x;
    [HideInInspector] public bool combo6x;
}

[System.Serializable]
public class GamesL5
{
    public GameObject game1;
    public GameObject game2;
    public GameObject game3;
    public GameObject game4;
    public GameObject game5;
    public GameObject game6;
    public GameObject gameTA;
}

[System.Serializable]
public class MenusL5
{
    public GameObject gamePlayMenu;
    public GameObject highScoreMenu;
    public GameObject pauseMenu;
    public GameObject penaltyPauseMenu;
    public GameObject startMenu;
    public GameObject videoForCoinsMenu;
}

[System.Serializable]
public class HintL5
{
    public GameObject hint;
    public Button btnHint;
    /// <summary>
    /// Unity still serializes hidden public fields, so a value saved in a scene can replace this
    /// false default.
    /// </summary>
    [HideInInspector] public bool hintOn = false;
    public GameObject buttonHintAnimHolder;
    /// <summary>
    /// No default is given, so both times stay 0 unless set in the Inspector.
    /// </summary>
    public float hintInactivityTime;
    public float hintDisableTime;
    [HideInInspector] public int lostCoinsState;
    [HideInInspector] public int buyCoinsState;
    public Animator lostCoinsAnimator;
    public Animator buyCoinsAnimator;
}

[System.Serializable]
public class BingoL5
{
    public GameObject bingo;
    public Text bingoMultiplierText;     //shows the multiplier
    public Animator bingoAnimator;     //holds the animation for the bingo
    /// <summary>
    /// Hidden from the Inspector, so only code sets it; it starts at 0.
    /// </summary>
    [HideInInspector] public int bingoStateHash;
}
