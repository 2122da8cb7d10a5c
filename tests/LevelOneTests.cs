/*
 * Plays level one through its scene files. One test runs a whole round: four listed words, one
 * miss in between, then the high-score menu, and the progress read back from the saved file after
 * Restart. The other checks that a tap on an added buy-coins button counts as neither a find nor a
 * miss.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class LevelOneTests : GameTest
{
	[Fact]
	public void RoundOfGameOneEndsOnHighScoreAndSavesProgress()
	{
		Load("level-one-game1.txt");
		Host.Run(1.5f);
		Assert.Equal(new[] { "Banana", "Binoculars", "Button", "Fish Bowl" }, ListedWords().OrderBy(w => w).ToArray());

		TapWord("Button");
		GameControllerLevelOne controller = (GameControllerLevelOne)scene.controller;
		Assert.Equal(1, controller.numberOfHiddenObjects);
		Assert.Equal(10000, controller.pointsSum);
		Assert.Equal("X1", controller.bingos.bingoMultiplierText.text);
		Assert.DoesNotContain("Button", ListedWords());

		// This tap is expected to land on no hidden object, so the found count stays 1 and the
		// miss leaves one WrongAnswer-tagged object.
		Tap(900, 900);
		Assert.Equal(1, controller.numberOfHiddenObjects);
		Assert.Single(GameObject.FindGameObjectsWithTag("WrongAnswer"));

		TapWord("Binoculars");
		TapWord("Fish Bowl");
		TapWord("Banana");
		Host.Run(1.5f);
		Assert.True(controller.menus.highScoreMenu.activeSelf);
		Assert.False(controller.menus.gamePlayMenu.activeSelf);
		Assert.Equal(controller.pointsSum.ToString(), Find("pointsText").GetComponent<UnityEngine.UI.Text>().text);

		Restart();
		Assert.Equal(2, GeneralSettings.gameNumberInLevel[0]);
		Assert.Equal(controller.pointsSum, GeneralSettings.points[0]);
		// The expected total is 20 plus exactly one end-of-level bonus, read back from the file
		// rather than from memory.
		Assert.Equal(20 + GeneralSettings.coinsAddedOnEndOfLevel, GeneralSettings.coins);
	}

	[Fact]
	public void ATapOnTheBuyCoinsButtonIsNeitherAFindNorAWrongTap()
	{
		// The replacement turns the line "game 1" into "game 4" and adds a line after it naming
		// BuyCoins and Collider2D; the tap at (0, 0) is meant to hit that button.
		Load("level-one.txt", "game 1", "game 4\nscript BuyCoins Collider2D");
		Host.Run(1.5f);
		Tap(0, 0);
		Assert.Equal(0, ((GameControllerLevelOne)scene.controller).numberOfHiddenObjects);
		Assert.Empty(GameObject.FindGameObjectsWithTag("WrongAnswer"));
	}
}
