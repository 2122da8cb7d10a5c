/*
 * Drives two older level controllers, one per world, through loaded scene files on a simulated
 * clock, checking time attack, wrong-tap penalties, hints, pausing and the bingo multiplier. Each
 * test loads a scene, advances time with Host.Run, and acts through taps or direct controller
 * calls. It then reads the controller's nested fields through a dynamic reference, casting each
 * one to its Unity type before asserting. GeneralSettings, PlayerPrefs and Variables are shared
 * static state that the tests read after the controller has changed it.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>The older controllers: level two for world one, level six for world two.</summary>
public class OlderLevelTests : GameTest
{
	/// <summary>
	/// Typed as dynamic so tests can reach nested members such as games, menus, combos, hints and
	/// bingos without a compile-time type, which is why every value read from it is cast before
	/// use.
	/// </summary>
	dynamic Controller { get { return scene.controller; } }

	/// <summary>
	/// The countdown label as displayed, in minutes and seconds such as 00:30.
	/// </summary>
	string ClockText { get { return ((Text)Controller.timeText).text; } }

	/// <summary>
	/// Both rows run the same checks on a different scene, and the last argument is the PlayerPrefs
	/// key the final score must be saved under.
	/// </summary>
	[Theory]
	[InlineData("level-two.txt", "level 1", "level 2", "pointsInLevelTwoTA")]
	[InlineData("level-six.txt", "level 0", "level 1", "pointsInLevelSixTA")]
	public void TimeAttackEndsAfterThirtySecondsAndSavesUnderTheTAKey(string sceneFile, string level, string timeAttack, string key)
	{
		Load(sceneFile, level, timeAttack);
		Host.Run(1.5f);
		Assert.True(((GameObject)Controller.games.gameTA).activeSelf);
		// After 1.5 seconds the clock must still read the full 00:30.
		Assert.Equal("00:30", ClockText);
		TapWord(ListedWords()[0]);
		int points = Controller.pointsSum;
		// A single found word is worth 10000 points with no multiplier yet.
		Assert.Equal(10000, points);

		Host.Run(20f);
		// At 21.5 seconds in all the clock reads 00:10, and the high score menu must not show yet.
		// Twelve more seconds, 33.5 in all, passes the 30 second limit and must bring it up.
		Assert.Equal("00:10", ClockText);
		Assert.False(((GameObject)Controller.menus.highScoreMenu).activeSelf);
		Host.Run(12f);
		Assert.True(((GameObject)Controller.menus.highScoreMenu).activeSelf);

		// After Restart the score and coins are read back from saved state, and the coins must be
		// 20 plus the end-of-level bonus.
		Restart();
		Assert.Equal(points, PlayerPrefs.GetInt(key));
		Assert.Equal(20 + GeneralSettings.coinsAddedOnEndOfLevel, GeneralSettings.coins);
	}

	[Theory]
	[InlineData("level-two.txt")]
	[InlineData("level-six.txt")]
	public void FiveQuickWrongTapsBringThePenaltyPauseThenPlayResumes(string sceneFile)
	{
		Load(sceneFile);
		Host.Run(1.5f);
		// One correct find first, so the combo is on and the wrong tap can be seen clearing it.
		TapWord(ListedWords()[0]);
		Assert.True(Controller.combos.combo2x);

		// A single wrong tap at (5, 5) must leave one WrongAnswer marker, play the wrong sound,
		// drop the 2x combo and empty the combo bar, while the gameplay menu stays up.
		Tap(5, 5);
		Assert.Single(GameObject.FindGameObjectsWithTag("WrongAnswer"));
		Assert.True(SoundManager.Instance.soundWrong.isPlaying);
		Assert.False(Controller.combos.combo2x);
		Assert.Equal(0f, ((Image)Controller.combos.comboFull).fillAmount);
		Assert.True(((GameObject)Controller.menus.gamePlayMenu).activeSelf);

		// Four more wrong taps make five, which must bring the penalty pause, stop play and show a
		// 5 second countdown.
		for (int i = 0; i < 4; i++) Tap(5, 5);
		Assert.True(((GameObject)Controller.menus.penaltyPauseMenu).activeSelf);
		Assert.False(Variables.startGame);
		Assert.Equal("5", Find("penaltyTimeText").GetComponent<Text>().text);
		// The picture is hidden 2 seconds into the pause. At 5.5 seconds play is back, and the
		// extra second checks that it stays running.
		Host.Run(2f);
		Assert.False(((GameObject)Controller.games.game1).activeSelf);

		Host.Run(3.5f);
		Assert.True(Variables.startGame);
		Assert.True(((GameObject)Controller.menus.gamePlayMenu).activeSelf);
		Assert.False(((GameObject)Controller.menus.penaltyPauseMenu).activeSelf);
		Assert.True(((GameObject)Controller.games.game1).activeSelf);
		Host.Run(1f);
		Assert.True(Variables.startGame);
	}

	[Theory]
	[InlineData("level-two.txt")]
	[InlineData("level-six.txt")]
	public void HintCostsCoinsAndWithTooFewOffersTheVideo(string sceneFile)
	{
		Load(sceneFile);
		Host.Run(1.5f);
		// A find first turns the combo on, so the test can show that taking a hint clears it.
		TapWord(ListedWords()[0]);
		Controller.Hint();
		Assert.False(Controller.combos.combo2x);
		// After one hint the balance is 10 both in memory and in PlayerPrefs.
		Assert.Equal(10, GeneralSettings.coins);
		Assert.Equal(10, PlayerPrefs.GetInt("coins"));
		GameObject marker = GameObject.FindGameObjectsWithTag("Hint").Single();
		// The hint marker must sit at the x and y of the first active hidden object whose collider
		// is still enabled.
		GameObject sought = Host.Objects.First(o => o.activeInHierarchy && o.GetComponent<HiddenObject>() != null && o.GetComponent<Collider2D>().enabled);
		Assert.Equal(sought.transform.position.x, marker.transform.position.x);
		Assert.Equal(sought.transform.position.y, marker.transform.position.y);
		Assert.False(((Button)Controller.hints.btnHint).interactable);

		// Within 2 seconds the marker is gone and the hint button, disabled while it showed, works
		// again.
		Host.Run(2f);
		Assert.Empty(GameObject.FindGameObjectsWithTag("Hint"));
		Assert.True(((Button)Controller.hints.btnHint).interactable);

		Controller.Hint();
		Host.Run(2f);
		Assert.Equal(0, GeneralSettings.coins);
		// A second hint brings coins to 0, so this third hint cannot be paid for and must open the
		// video offer and pause play.
		Controller.Hint();
		Assert.True(((GameObject)Controller.menus.videoForCoinsMenu).activeSelf);
		Assert.False(Variables.startGame);
		Assert.False(((GameObject)Controller.games.game1).activeSelf);

		// Accepting adds no coins here but resumes play. Declining the next offer also resumes,
		// with the gameplay menu shown.
		Controller.VideoForCoinsYes();
		Assert.Equal(0, GeneralSettings.coins);
		Assert.True(Variables.startGame);
		Assert.False(((GameObject)Controller.menus.videoForCoinsMenu).activeSelf);
		Assert.True(((GameObject)Controller.games.game1).activeSelf);

		Controller.Hint();
		Controller.VideoForCoinsNo();
		Assert.True(Variables.startGame);
		Assert.True(((GameObject)Controller.menus.gamePlayMenu).activeSelf);
	}

	[Theory]
	[InlineData("level-two.txt", "game2")]
	[InlineData("level-six.txt", "game2")]
	[InlineData("level-two.txt", "gameTA")]
	public void PauseHidesThePictureBeingPlayedAndStopsTheClock(string sceneFile, string picture)
	{
		// Set before Load so the scene starts with index 0 at game number 1.
		GeneralSettings.gameNumberInLevel[0] = 1;
		if (picture == "gameTA") Load(sceneFile, "level 1", "level 2");
		else Load(sceneFile, "game 1", "game 2");
		// The picture field is picked by name through reflection, so each InlineData string must
		// match a field of the games object exactly.
		GameObject shown = (GameObject)Controller.games.GetType().GetField(picture).GetValue(Controller.games);
		Host.Run(3f);
		Assert.True(shown.activeSelf);

		Controller.PauseGame();
		Assert.True(((GameObject)Controller.menus.pauseMenu).activeSelf);
		// The picture hides only after a delay of up to 1.5 seconds, and over the next 3 seconds
		// the clock label must not change.
		Host.Run(1.5f);
		Assert.False(shown.activeSelf);
		string clock = ClockText;
		Host.Run(3f);
		Assert.Equal(clock, ClockText);

		Controller.ResumeGame();
		Assert.True(shown.activeSelf);
		Assert.True(((GameObject)Controller.menus.gamePlayMenu).activeSelf);
		// 2.1 seconds is more than two whole seconds, so a running clock must show a different
		// label.
		Host.Run(2.1f);
		Assert.NotEqual(clock, ClockText);
	}

	[Theory]
	[InlineData("level-one.txt", false, "PauseGame", "ResumeGame", "00:03")]
	[InlineData("level-one.txt", false, "Hint", "VideoForCoinsNo", "00:03")]
	[InlineData("level-two.txt", true, "PauseGame", "ResumeGame", "00:27")]
	[InlineData("level-six.txt", false, "Hint", "VideoForCoinsYes", "00:03")]
	public void AnsweringAPauseWithinASecondLeavesOneClockAndThePicture(string sceneFile, bool timeAttack, string pause, string resume, string clock)
	{
		if (timeAttack) Load(sceneFile, "level 1", "level 2");
		else Load(sceneFile);
		GameObject shown = timeAttack ? (GameObject)Controller.games.gameTA : (GameObject)Controller.games.game1;
		Host.Run(1.5f);
		// With 0 coins, Hint opens the video offer, so it acts as a pause just as PauseGame does.
		GeneralSettings.coins = 0;
		scene.Press(pause);
		// The pause is answered after half a second, inside the delay before the picture hides.
		// After 3.5 more seconds the picture must show and the clock must read exactly the given
		// value.
		Host.Run(0.5f);
		scene.Press(resume);
		Host.Run(3.5f);
		Assert.True(shown.activeSelf);
		Assert.Equal(clock, ClockText);
	}

	[Fact]
	public void EscapePausesARunningGameThenQuits()
	{
		Load("level-one.txt");
		Host.Run(1.5f);
		// The first Escape only pauses. A second Escape while paused must request quit.
		Host.KeyUp(KeyCode.Escape);
		Host.Run(0.1f);
		Assert.True(((GameObject)Controller.menus.pauseMenu).activeSelf);
		Assert.False(Application.quitRequested);
		Host.KeyUp(KeyCode.Escape);
		Host.Run(0.1f);
		Assert.True(Application.quitRequested);
	}

	[Theory]
	[InlineData("level-one.txt", "game6")]
	[InlineData("level-six.txt", "game6")]
	public void QuickFindsRaiseTheMultiplierUpToSixAndItRunsOut(string sceneFile, string picture)
	{
		// The game number comes from the picture name, so game6 loads game 6.
		Load(sceneFile, "game 1", "game " + picture.Substring(4));
		Host.Run(1.5f);
		// Each quick find raises the multiplier by one until it stays at 6, and points add 10000
		// times the multiplier. For example, three finds give 10000 + 20000 + 30000 = 60000.
		int[] multipliers = { 1, 2, 3, 4, 5, 6, 6 };
		int expected = 0;
		foreach (int multiplier in multipliers)
		{
			TapWord(ListedWords()[0]);
			expected += multiplier * 10000;
			Assert.Equal("X" + multiplier, ((Text)Controller.bingos.bingoMultiplierText).text);
			Assert.Equal(expected, (int)Controller.pointsSum);
		}
		Assert.True(Controller.combos.combo6x);

		// After 3.5 idle seconds the 6x combo lapses, so the next find counts at X1.
		Host.Run(3.5f);
		Assert.False(Controller.combos.combo6x);
		TapWord(ListedWords()[0]);
		Assert.Equal("X1", ((Text)Controller.bingos.bingoMultiplierText).text);
	}
}
