using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Marking the class [Serializable] lets Unity save and show its public fields when an instance is
/// a field of a serialized component, so these references are assigned in the Inspector.
/// </summary>
[Serializable]
public class ScriptsL6
{
    public HighScoreMenu highScoreScript;
    public PenaltyPauseMenu penaltyPauseMenuScript;
}

[Serializable]
public class ItemsL6
{
    /// <summary>
    /// Each item's image, text and animation holder are separate numbered fields rather than
    /// arrays, so code must name every item field explicitly.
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
public class CombosL6
{
    public Image comboFull;
    /// <summary>
    /// HideInInspector only hides these public flags from the Inspector; Unity still serializes
    /// them, so a saved value can persist without being editable there.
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
public class GamesL6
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
public class MenusL6
{
    public GameObject gamePlayMenu;
    public GameObject highScoreMenu;
    public GameObject pauseMenu;
    public GameObject penaltyPauseMenu;
    public GameObject startMenu;
    public GameObject videoForCoinsMenu;
}

[Serializable]
public class HintL6
{
    public GameObject hint;
    public Button btnHint;
    [HideInInspector]
    public bool hintOn;
    public GameObject buttonHintAnimHolder;
    /// <summary>
    /// Both times are plain floats with no unit or range enforced here.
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
public class BingoL6
{
    public GameObject bingo;
    public Text bingoMultiplierText;
    public Animator bingoAnimator;
    [HideInInspector]
    public int bingoStateHash;
}
