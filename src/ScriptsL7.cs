/*
 * Groups of inspector references and runtime state that GameControllerLevelSeven reads through its
 * serialized fields. Fields marked HideInInspector are set only by code at run time.
 */
using UnityEngine;
using System;
using UnityEngine.UI;

//za levele
[Serializable]
public class ScriptsL7{
	public HighScoreMenu highScoreScript;
	public PenaltyPauseMenu penaltyPauseMenuScript;
}

//za levele
[Serializable]
public class ItemsL7{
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

//za levele
[Serializable]
public class CombosL7{
	/// <summary>
	/// The combo bar: its fill amount is refilled to 1 and drained by the level controller.
	/// </summary>
	public Image comboFull;
	[HideInInspector] public bool combo2x;
	[HideInInspector] public bool combo3x;
	[HideInInspector] public bool combo4x;
	[HideInInspector] public bool combo5x;
	[HideInInspector] public bool combo6x;
}

//za levele
[Serializable]
public class GamesL7{
	public GameObject game1;
	public GameObject game2;
	public GameObject game3;
	public GameObject game4;
	public GameObject game5;
	public GameObject game6;
	/// <summary>
	/// Shown only in slot 3, for the countdown round.
	/// </summary>
	public GameObject gameTA;
}

//za levele
[Serializable]
public class MenusL7{
	public GameObject gamePlayMenu;
	public GameObject highScoreMenu;
	public GameObject pauseMenu;
	public GameObject penaltyPauseMenu;
	public GameObject startMenu;
	public GameObject videoForCoinsMenu;
}

//za levele
[Serializable]
public class HintL7{
	public GameObject hint;
	public Button btnHint;
	[HideInInspector]public bool hintOn;
	public GameObject buttonHintAnimHolder;
	/// <summary>
	/// Both hint timers are overwritten in Awake, so values set in the inspector do not last into
	/// play.
	/// </summary>
	public float hintInactivityTime;
	public float hintDisableTime;
	/// <summary>
	/// Animator state hashes computed in Awake.
	/// </summary>
	[HideInInspector] public int lostCoinsState;
	[HideInInspector] public int buyCoinsState;
	public Animator lostCoinsAnimator;
	public Animator buyCoinsAnimator;
}

//za levele
[Serializable]
public class BingoL7{
	public GameObject bingo;
	public Text bingoMultiplierText;
	public Animator bingoAnimator;
	[HideInInspector] public int bingoStateHash;
}
