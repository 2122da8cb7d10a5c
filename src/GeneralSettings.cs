using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Progress shared by every scene: coins, the world and level chosen in the menu, and per level
/// slot the game number (1 to 6) and the points. Slots follow Enums.WorldLevels: in world one
/// slot 0 is level one and each later level has a slot and a timed (TA) slot after it; in worlds
/// two and three each level has an even slot and its TA slot after it. Load reads the values the
/// scripts save, so progress survives a restart.
/// </summary>
public static class GeneralSettings
{
	public static int coins;
	public static int coinsForHint = 10;
	public static int coinsAddedOnEndOfLevel = 10;

	public static int currentWorld;
	public static int currentLevel;
	public static int world2CurrentLevel;
	public static int world3CurrentLevel;

	public static int[] gameNumberInLevel = new int[9];
	public static int[] points = new int[9];
	public static int[] world2GameNumberInLevel = new int[10];
	public static int[] world2Points = new int[10];
	public static int[] world3GameNumberInLevel = new int[10];
	public static int[] world3Points = new int[10];

	public static int pointsSum;
	public static int world2PointsSum;

	public static List<string> keysToRepeat = new List<string>();
	public static List<string> keysToNotRepeat = new List<string>();
	public static List<string> keysToRepeatWorldTwo = new List<string>();
	public static List<string> keysToNotRepeatWorldTwo = new List<string>();
	public static List<string> keysToRepeatWorldThree = new List<string>();
	public static List<string> keysToNotRepeatWorldThree = new List<string>();

	// PlayerPrefs keys per slot, as the game scripts save them; a TA slot keeps no game number.
	static readonly string[] worldOneGameKeys = { "levelOneGameNumber", "levelTwoGameNumber", null, "levelThreeGameNumber", null, "levelFourGameNumber", null, "levelFiveGameNumber", null };
	static readonly string[] worldOnePointKeys = { "pointsInLevelOne", "pointsInLevelTwo", "pointsInLevelTwoTA", "pointsInLevelThree", "pointsInLevelThreeTA", "pointsInLevelFour", "pointsInLevelFourTA", "pointsInLevelFive", "pointsInLevelFiveTA" };
	static readonly string[] worldTwoLevels = { "levelSix", "levelSeven", "levelEight", "levelNine", "zalnoVia" };
	static readonly string[] worldThreeLevels = { "levelEleven", "levelTwelve", "levelThirteen", "levelFourteen", "levelFifteen" };

	static GeneralSettings()
	{
		Load();
	}

	/// <summary>Reads the saved progress back; what was never saved starts at game 1 with no points.</summary>
	public static void Load()
	{
		coins = PlayerPrefs.GetInt("coins", 20);
		for (int i = 0; i < gameNumberInLevel.Length; i++) {
			gameNumberInLevel[i] = worldOneGameKeys[i] == null ? 1 : PlayerPrefs.GetInt(worldOneGameKeys[i], 1);
			points[i] = PlayerPrefs.GetInt(worldOnePointKeys[i], 0);
		}
		LoadWorld(worldTwoLevels, world2GameNumberInLevel, world2Points);
		LoadWorld(worldThreeLevels, world3GameNumberInLevel, world3Points);
	}

	static void LoadWorld(string[] levels, int[] gameNumbers, int[] levelPoints)
	{
		for (int i = 0; i < levels.Length; i++) {
			// "levelSix" saves under "levelSixGameNumber" and "pointsInLevelSix" (+"TA").
			string pointsKey = "pointsIn" + char.ToUpper(levels[i][0]) + levels[i].Substring(1);
			gameNumbers[2 * i] = PlayerPrefs.GetInt(levels[i] + "GameNumber", 1);
			gameNumbers[2 * i + 1] = 1;
			levelPoints[2 * i] = PlayerPrefs.GetInt(pointsKey, 0);
			levelPoints[2 * i + 1] = PlayerPrefs.GetInt(pointsKey + "TA", 0);
		}
	}
}
