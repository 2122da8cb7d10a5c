using UnityEngine;

// Inspector groups of level one (GameControllerLevelOne) and of the newer level controllers
// (GameControllerBaseClass): the same groups as level two's ScriptsL2 .. BingoL2.

[System.Serializable]
public class Scripts : ScriptsL2 { }

[System.Serializable]
public class Items : ItemsL2 { }

[System.Serializable]
public class Combos : CombosL2
{
	/// <summary>
	/// True from the find that starts a combo until its bar runs out or is reset; the game script
	/// drains the bar only while it is set.
	/// </summary>
	[HideInInspector] public bool isCombo;
}

[System.Serializable]
public class Menus : MenusL2 { }

[System.Serializable]
public class Hint : HintL2 { }

[System.Serializable]
public class Bingo : BingoL2 { }
