/*
 * Checks two shared pieces without a level controller: MenuManager showing one menu at a time, and
 * GeneralSettings filling its arrays from PlayerPrefs after Restart.
 */
using UnityEngine;
using Xunit;

public class RulesTests : GameTest
{
	[Fact]
	public void ShowMenuShowsOneMenuAndHidesTheOthers()
	{
		MenuManager manager = new GameObject("MenuManager").AddComponent<MenuManager>();
		GameObject pause = new GameObject("pause"), play = new GameObject("play"), video = new GameObject("video");
		// Only pause and play are listed, yet showing play later must still hide video, the menu
		// shown before it.
		manager.disabledObjects = new[] { pause, play };

		manager.ShowMenu(video);
		Assert.True(video.activeSelf);
		Assert.False(pause.activeSelf);
		Assert.False(play.activeSelf);

		manager.ShowMenu(play);
		Assert.True(play.activeSelf);
		Assert.False(video.activeSelf);
	}

	[Fact]
	public void SettingsStartFromSavedProgress()
	{
		// Keys name levels in words while settings hold arrays by index. For example, the world
		// two points key lands at index 1 and the world three game number at index 2.
		PlayerPrefs.SetInt("coins", 55);
		PlayerPrefs.SetInt("levelThreeGameNumber", 4);
		PlayerPrefs.SetInt("pointsInLevelThreeTA", 700);
		PlayerPrefs.SetInt("zalnoViaGameNumber", 3);
		PlayerPrefs.SetInt("pointsInLevelSixTA", 900);
		PlayerPrefs.SetInt("levelTwelveGameNumber", 5);
		PlayerPrefs.Save();

		Restart();
		Assert.Equal(55, GeneralSettings.coins);
		Assert.Equal(4, GeneralSettings.gameNumberInLevel[(int)Enums.WorldLevels.LEVEL_3]);
		Assert.Equal(700, GeneralSettings.points[(int)Enums.WorldLevels.LEVEL_3_TA]);
		// With no saved value, level two reads game number 1.
		Assert.Equal(1, GeneralSettings.gameNumberInLevel[(int)Enums.WorldLevels.LEVEL_2]);
		Assert.Equal(3, GeneralSettings.world2GameNumberInLevel[8]);
		Assert.Equal(900, GeneralSettings.world2Points[1]);
		Assert.Equal(5, GeneralSettings.world3GameNumberInLevel[2]);
	}
}
