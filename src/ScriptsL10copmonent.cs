/*
 * Plain serializable classes that group inspector-assigned references to scripts, images, texts,
 * game objects and animators, plus a few public flags and counters; they hold no logic, so any
 * behaviour comes from a component that embeds them as fields.
 */
using UnityEngine;
using System;
using UnityEngine.UI;
using UnityEngine.SceneManagement;


//serializable
[Serializable]
public class ScriptsL10
{
    public HighScoreMenu highScoreScript;
    public PenaltyPauseMenu penaltyPauseMenuScript;
}

[Serializable]
public class ItemsL10
{
    /// <summary>
    /// The item fields run in parallel by number, so item1, item1text and item1AnimHolder belong
    /// together, and adding an item means adding one of each.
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

[Serializable]
public class CombosL10
{
    public Image comboFull; 
    /// <summary>
    /// Hidden from the inspector but still public, so other scripts set these flags at runtime.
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

[Serializable]
public class GamesL10
{
    public GameObject game1;
    public GameObject game2;
    public GameObject game3;
    public GameObject game4;
    public GameObject game5;
    public GameObject game6;
    public GameObject gameTA;
}

[Serializable]
public class MenusL10
{
    public GameObject gamePlayMenu;
    public GameObject highScoreMenu;
    public GameObject pauseMenu;
    public GameObject penaltyPauseMenu;
    public GameObject startMenu;
    public GameObject videoForCoinsMenu;
}

[Serializable]
public class HintL10
{
    public GameObject hint;
    public Button btnHint;

    [HideInInspector]
    public bool hintOn;

    public GameObject buttonHintAnimHolder;

    /// <summary>
    /// Both delays are plain floats tuned in the inspector; nothing here fixes their unit.
    /// </summary>
    public float hintInactivityTime;

    public float hintDisableTime;

    [HideInInspector]
    public int lostCoinsState;

    [HideInInspector]
    public int buyCoinsState;

    public Animator lostCoinsAnimator;

    public Animator buyCoinsAnimator;
}

[Serializable]
public class BingoL10
{
    public GameObject bingo;

    public Text bingoMultiplierText;

    public Animator bingoAnimator;
    /// <summary>
    /// Hidden int that no code in this file sets.
    /// </summary>
    [HideInInspector]
    public int bingoStateHash;
}
