/*
 * Groups one level's scene references and runtime flags into plain serializable classes, so each
 * group shows as a nested foldout on any component that holds one as a field. The classes hold no
 * logic, only data that other code assigns and reads.
 */
using UnityEngine;
using UnityEngine.UI;

#region Other Scripts
[System.Serializable]
public class ScriptsL4 {
	public HighScoreMenu highScoreScript;
	public PenaltyPauseMenu penaltyPauseMenuScript;
}
#endregion

#region Items
[System.Serializable]
public class ItemsL4 {
	/// <summary>
	/// The four items are parallel named fields, not arrays, so each image, text and animation
	/// holder belongs with the others of the same number.
	/// </summary>
	public Image item1, item2, item3, item4;
	public Text item1text, item2text, item3text, item4text;
	public GameObject item1AnimHolder, item2AnimHolder, item3AnimHolder, item4AnimHolder;
}
#endregion

#region Combos
[System.Serializable]
public class CombosL4 {
	public Image comboFull;
	/// <summary>
	/// These flags are hidden from the Inspector, but as public fields Unity still serializes them,
	/// so a value saved in a scene or prefab can persist.
	/// </summary>
	[HideInInspector] public bool combo2x;
	[HideInInspector] public bool combo3x;
	[HideInInspector] public bool combo4x;
	[HideInInspector] public bool combo5x;
	[HideInInspector] public bool combo6x;
}
#endregion

#region Games
[System.Serializable]
public class GamesL4 {
	public GameObject game1;
	public GameObject game2;
	public GameObject game3;
	public GameObject game4;
	public GameObject game5;
	public GameObject game6;
	public GameObject gameTA;
}
#endregion

#region Menus
[System.Serializable]
public class MenusL4 {
	public GameObject gamePlayMenu;
	public GameObject highScoreMenu;
	public GameObject pauseMenu;
	public GameObject penaltyPauseMenu;
	public GameObject startMenu;
	public GameObject videoForCoinsMenu;
}
#endregion

#region Hint
[System.Serializable]
public class HintL4 {
	public GameObject hint;
	public Button btnHint;
	[HideInInspector] public bool hintOn;
	public GameObject buttonHintAnimHolder;
	public float hintInactivityTime;
	public float hintDisableTime;
	/// <summary>
	/// Both states are hidden ints that start at 0 until code assigns them.
	/// </summary>
	[HideInInspector] public int lostCoinsState;
	[HideInInspector] public int buyCoinsState;
	public Animator lostCoinsAnimator;
	public Animator buyCoinsAnimator;
}
#endregion

#region Bingo
[System.Serializable]
public class BingoL4 {
	public GameObject bingo;
	public Text bingoMultiplierText;
	public Animator bingoAnimator;
	/// <summary>
	/// An int, the type Unity's Animator uses for state hashes; it starts at 0 until assigned.
	/// </summary>
	[HideInInspector] public int bingoStateHash;
}
#endregion
