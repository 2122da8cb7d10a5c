/*
 * Plays the later levels through their scene files and checks what each round shows and saves.
 * Level four lists three words and refills the list after each find, and its next round carries
 * two earlier keys and drops two others. A timed variant ends when its clock reaches zero. Level
 * twelve and the timed level ten save under their own keys, Thai words pass through
 * ThaiFontAdjuster, and level six downloads its next scene once from a LocalServer.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class NewerLevelTests : GameTest
{
	/// <summary>
	/// Indices of level four and its timed variant into the per-level save arrays.
	/// </summary>
	const int LevelFour = (int)Enums.WorldLevels.LEVEL_4, LevelFourTA = (int)Enums.WorldLevels.LEVEL_4_TA;

	GameControllerBaseClass Controller { get { return (GameControllerBaseClass)scene.controller; } }

	/// <summary>
	/// First object of the round whose shown word matches; First throws if none does.
	/// </summary>
	GameObject ObjectOf(string word)
	{
		return Controller.hiddenObjectsInThisGame.First(o => o.GetComponent<HiddenObject>().translatedWord == word);
	}

	/// <summary>The hiddenObjectNames of this round: the listed ones and those still to come.</summary>
	List<string> RoundKeys()
	{
		// This is a list, not a set: a key both listed and still in the dictionary would count
		// twice.
		return ListedWords().Select(w => ObjectOf(w).GetComponent<HiddenObject>().hiddenObjectName).Concat(Controller.hiddenObjectsDictionary.Keys).ToList();
	}

	void PlayGameOne()
	{
		Host.Run(1.5f);
		// Each pass taps whatever word heads the list, since a find refills it. The final Run
		// gives the high-score menu time to open.
		for (int find = 1; find <= 4; find++)
		{
			string word = ListedWords()[0];
			TapWord(word);
			Assert.Equal(find, Controller.numberOfHiddenObjects);
			// A found object's collider is switched off, so it cannot be tapped again.
			Assert.False(ObjectOf(word).GetComponent<Collider2D>().enabled);
		}
		Host.Run(1.5f);
	}

	[Fact]
	public void RoundOfLevelFourRefillsTheListAndSavesUnderItsKeys()
	{
		Load("level-four.txt");
		Host.Run(1.5f);
		string[] listed = ListedWords();
		// Level four shows three words at a time; each find brings in exactly one word not listed
		// before, with its collider on.
		Assert.Equal(3, listed.Length);
		Assert.All(listed, w => Assert.True(ObjectOf(w).GetComponent<Collider2D>().enabled));

		TapWord(listed[0]);
		string[] refilled = ListedWords();
		Assert.Equal(3, refilled.Length);
		string next = refilled.Except(listed).Single();
		Assert.True(ObjectOf(next).GetComponent<Collider2D>().enabled);
		Assert.Equal(10000, Controller.pointsSum);

		TapWord(refilled[0]);
		TapWord(ListedWords()[0]);
		// After three finds the round is still running; only the fourth, followed by a Run, opens
		// the high-score menu.
		Assert.False(Controller.menus.highScoreMenu.activeSelf);
		TapWord(ListedWords()[0]);
		Host.Run(1.5f);
		Assert.True(Controller.menus.highScoreMenu.activeSelf);

		int points = Controller.pointsSum;
		Restart();
		Assert.Equal(2, GeneralSettings.gameNumberInLevel[LevelFour]);
		Assert.Equal(points, GeneralSettings.points[LevelFour]);
		// Restart rereads the file, so the game number of 2 was saved both for the array and under
		// levelFourGameNumber.
		Assert.Equal(2, PlayerPrefs.GetInt("levelFourGameNumber"));
	}

	[Fact]
	public void NextRoundRepeatsTwoWordsAndNoneOfTheOthers()
	{
		Load("level-four.txt");
		PlayGameOne();
		// Copied because the next load may change these static lists.
		List<string> repeat = GeneralSettings.keysToRepeat.ToList(), notRepeat = GeneralSettings.keysToNotRepeat.ToList();
		Assert.Equal(2, repeat.Count);
		Assert.Equal(2, notRepeat.Count);

		// Loading again without Restart keeps the static state, so the game number is already 2.
		Load("level-four.txt");
		Assert.Equal(2, GeneralSettings.gameNumberInLevel[LevelFour]);
		Host.Run(1.5f);
		List<string> round = RoundKeys();
		Assert.Equal(6, round.Count);
		// Subset takes the superset first: every repeat key must be among the round's keys, and no
		// key from the other list may appear.
		Assert.Subset(round.ToHashSet(), repeat.ToHashSet());
		Assert.Empty(round.Intersect(notRepeat));
	}

	[Fact]
	public void TimedRoundEndsWhenTheClockRunsOut()
	{
		// Swapping the line "level 5" for "level 6" gives the timed game whose results are saved
		// under LEVEL_4_TA, as the checks below show.
		Load("level-four.txt", "level 5", "level 6");
		Host.Run(1.5f);
		TapWord(ListedWords()[0]);
		int points = Controller.pointsSum;
		// Loading, running and tapping take about 1.6 s; the clock still runs at 26.6 s and reads
		// zero by 33.6 s of simulated time.
		Host.Run(25f);
		Assert.True(Controller.TimeInt > 0);
		Assert.False(Controller.menus.highScoreMenu.activeSelf);
		Host.Run(7f);
		Assert.Equal(0, Controller.TimeInt);
		Assert.True(Controller.menus.highScoreMenu.activeSelf);

		Restart();
		Assert.Equal(points, GeneralSettings.points[LevelFourTA]);
		Assert.Equal(1, GeneralSettings.gameNumberInLevel[LevelFourTA]);
		Assert.Equal(20 + GeneralSettings.coinsAddedOnEndOfLevel, GeneralSettings.coins);
	}

	[Fact]
	public void LevelTwelvePlaysGameOneWithItsWordsAndSavesUnderItsKeys()
	{
		Load("level-twelve.txt");
		PlayGameOne();
		Assert.All(Controller.hiddenObjectsInThisGame, o => Assert.NotEmpty(o.GetComponent<HiddenObject>().translatedWord ?? ""));
		// The fifth object of the round is expected to carry the scale word, in English since the
		// language is _eng.
		Assert.Equal(LanguageManager.scale, Controller.hiddenObjectsInThisGame[4].GetComponent<HiddenObject>().translatedWord);
		Assert.True(Controller.menus.highScoreMenu.activeSelf);

		int points = Controller.pointsSum;
		Restart();
		Assert.Equal(2, PlayerPrefs.GetInt("levelTwelveGameNumber"));
		Assert.Equal(points, PlayerPrefs.GetInt("pointsInLevelTwelve"));
		Assert.Equal(points, GeneralSettings.world3Points[(int)Enums.WorldLevels.LEVEL_2_TA]);
	}

	[Fact]
	public void LevelTensTimedRoundSavesUnderItsOwnKey()
	{
		Load("level-ten-timed.txt");
		Host.Run(1.5f);
		TapWord(ListedWords()[0]);
		int points = Controller.pointsSum;
		// 32 seconds is past the clock's end, so the saved points are those of the single find.
		Host.Run(32f);
		Assert.Equal(0, Controller.TimeInt);
		Assert.True(Controller.menus.highScoreMenu.activeSelf);

		Restart();
		Assert.Equal(points, PlayerPrefs.GetInt("pointsInZalnoViaTA"));
		// The level-ten timed points must not land in world2Points[0].
		Assert.Equal(0, GeneralSettings.world2Points[0]);
	}

	[Fact]
	public void ThaiWordsAreStoredInTheirAdjustedForm()
	{
		// PO PLA (U+0E1B) is tall and MAI EK (U+0E48) follows it with no upper vowel, so Adjust
		// gives 0xF705 + 0 = U+F705. The language is saved before the load so the load sees _th,
		// and finally restores the static word for later tests.
		string bird = LanguageManager.bird;
		LanguageManager.bird = "\u0E1B\u0E48";
		PlayerPrefs.SetString("choosenLanguage", "_th");
		PlayerPrefs.Save();
		try
		{
			Load("level-four.txt");
			Host.Run(1.5f);
			Assert.Equal("\u0E1B\uF705", Controller.hiddenObjectsInThisGame[0].GetComponent<HiddenObject>().translatedWord);
		}
		finally
		{
			LanguageManager.bird = bird;
		}
	}

	[Fact]
	public void LevelSixFetchesTheNextSceneOnce()
	{
		// A fresh folder receives the download; the two environment variables point the game at
		// the server and at that folder.
		string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
		using LocalServer server = new LocalServer(path => "scene for " + path);
		System.Environment.SetEnvironmentVariable("ASSETS_BASE_URL", "http://127.0.0.1:" + server.port);
		System.Environment.SetEnvironmentVariable("ASSETS_DIR", folder);
		try
		{
			Load("level-six-assets.txt");
			Host.Run(0.1f);
			Assert.Equal("scene for /scene7", File.ReadAllText(Path.Combine(folder, "scene7")));
			Assert.Equal(1, server.requests);

			// On the second load scene7 already exists, and the request count stays at 1.
			Load("level-six-assets.txt");
			Host.Run(0.1f);
			Assert.Equal(1, server.requests);
		}
		finally
		{
			// Environment variables are process-wide, so they are cleared for the tests that
			// follow.
			System.Environment.SetEnvironmentVariable("ASSETS_BASE_URL", null);
			System.Environment.SetEnvironmentVariable("ASSETS_DIR", null);
			if (Directory.Exists(folder)) Directory.Delete(folder, true);
		}
	}
}
