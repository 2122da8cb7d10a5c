using UnityEngine;
using UnityEngine.UI;
using System;
using UnityEngine.SceneManagement;

/// <summary>
/// The attribute applies to ScriptsL3 below despite the blank lines, so Unity shows and saves its
/// fields in the Inspector when a serialized component holds it.
/// </summary>
[System.Serializable]


public class ScriptsL3
{
    public HighScoreMenu highScoreScript;
    public PenaltyPauseMenu penaltyPauseMenuScript;
}

[System.Serializable]
public class ItemsL3
{
    /// <summary>
    /// Fields sharing a number form one slot: the image, its text and its animation holder, four
    /// slots in all.
    /// </summary>
    public Image item1;
    public Image item2;
    public Image item3;
    public Image item4;
 
    public Text item1text;
    public Text item2text;
    public Text item3text;
    public Text item4text;

    public GameObject item1AnimHolder;
    public GameObject item2AnimHolder;
    public GameObject item3AnimHolder;
    public GameObject item4AnimHolder;
}


[System.Serializable]
public class CombosL3
{
    public Image comboFull;

    /// <summary>
    /// HideInInspector keeps these flags out of the Inspector while code can still set them; each
    /// starts false.
    /// </summary>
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


[System.Serializable]
public class GamesL3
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
public class MenusL3
{
    public GameObject gamePlayMenu;
    public GameObject highScoreMenu;
    public GameObject pauseMenu;
    public GameObject penaltyPauseMenu;
    public GameObject startMenu;
    public GameObject videoForCoinsMenu;
}


[System.Serializable]
public class HintL3
{
    public GameObject hint;
    public Button btnHint;

    /// <summary>
    /// Hidden from the Inspector, so only code turns it on.
    /// </summary>
    [HideInInspector]
    public bool hintOn = false;

    public GameObject buttonHintAnimHolder;

    /// <summary>
    /// Both times are set in the Inspector; nothing here fixes their unit.
    /// </summary>
    public float hintInactivityTime;
    public float hintDisableTime;

    /// <summary>
    /// Hidden from the Inspector and starting at 0, these states change only through code.
    /// </summary>
    [HideInInspector]
    public int lostCoinsState;

    [HideInInspector]
    public int buyCoinsState;

    public Animator lostCoinsAnimator;
    public Animator buyCoinsAnimator;
}

[System.Serializable]
public class BingoL3
{
    public GameObject bingo;
    public Text bingoMultiplierText;
    public Animator bingoAnimator;

    /// <summary>
    /// Starts at 0 until code assigns it.
    /// </summary>
    [HideInInspector]
    public int bingoStateHash;

}
