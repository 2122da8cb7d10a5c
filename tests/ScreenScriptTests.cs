/*
 * Tests screen scripts that are not level controllers: a cross-promotion screen fed by a local
 * server, the boot scene and a coins animation event. LoadCrossPromotion routes the host names the
 * screen requests to local ports through WWW_HOSTS, loads the scene, runs half a second and clears
 * the variable even if loading throws.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>The scripts that are screens or handlers, not level controllers.</summary>
public class ScreenScriptTests : GameTest
{
	const string ListPath = "/content/LiveWallpapersAndBackgrounds/cross_promotion_hidden_objects.xml";
	/// <summary>
	/// One game whose title is given in ten languages, so the German title can be checked when _ger
	/// is chosen.
	/// </summary>
	const string OneGame = "<games><game gameIconLink='http://promo.example/icon.png' packageName='com.example.one'>"
		+ "<gameTitle eng='One' ger='Eins' fra='Un' ita='Uno' esp='Uno' por='Um' tur='Bir' srb='Jedan' rus='Odin' pol='Jeden'/></game></games>";

	void LoadCrossPromotion(LocalServer server, int googlePort)
	{
		// Two hosts are mapped: the connectivity check host to the given port, and the promo host
		// to the server.
		Environment.SetEnvironmentVariable("WWW_HOSTS", "www.google.com=" + googlePort + ",promo.example=" + server.port);
		try
		{
			Load("cross-promotion.txt");
			Host.Run(0.5f);
		}
		finally
		{
			// Cleared in finally so later tests never inherit the mapping.
			Environment.SetEnvironmentVariable("WWW_HOSTS", null);
		}
	}

	static string Title { get { return Find("appNameText").GetComponent<Text>().text; } }

	[Fact]
	public void CrossPromotionOfflineHidesThePanel()
	{
		using LocalServer closed = new LocalServer(path => "");
		// Disposing at once leaves a port nothing answers on, so both hosts fail and the panel
		// must stay hidden with an empty title.
		closed.Dispose();
		LoadCrossPromotion(closed, closed.port);
		Assert.False(Find("crossPromoObjects").activeSelf);
		Assert.Equal("", Title);
	}

	[Fact]
	public void CrossPromotionShowsTheListedGameInTheChosenLanguage()
	{
		LanguageManager.choosenLanguage = "_ger";
		using LocalServer server = new LocalServer(path => path == ListPath ? OneGame : "reply");
		LoadCrossPromotion(server, server.port);
		Assert.True(Find("crossPromoObjects").activeSelf);
		Assert.Equal("Eins", Title);
		// The icon texture holds whatever bytes the server returned for the icon request.
		Assert.Equal("reply", System.Text.Encoding.UTF8.GetString(((Texture2D)Find("appImage").GetComponent<RawImage>().texture).bytes));

		scene.Press("OpenLink");
		Assert.Equal("market://details?id=com.example.one", Application.openedURLs.Single());
	}

	[Fact]
	public void CrossPromotionFallsBackToTheBundledListInEnglish()
	{
		LanguageManager.choosenLanguage = "_xx";
		using LocalServer server = new LocalServer(path => path == ListPath ? null : "reply");
		LoadCrossPromotion(server, server.port);
		Assert.Contains(Title, new[] { "Hidden Objects: Kitchen", "Hidden Objects: Garden" });
		scene.Press("OpenLink");
		// The package id must end in the last word of the chosen title, in lower case.
		Assert.Equal("market://details?id=com.example.hiddenobjects." + Title.Split(' ').Last().ToLower(), Application.openedURLs.Single());
	}

	[Fact]
	public void BootSceneAsksForTheMenu()
	{
		Load("boot.txt");
		Host.Run(0.1f);
		// The boot scene must request exactly one level load, the Menu scene.
		Assert.Equal(new[] { "Menu" }, Application.loadedLevels);
	}

	[Fact]
	public void CoinsWinAnimationEventHidesItsParent()
	{
		Load("coins-win.txt");
		Host.Run(0.1f);
		// The event goes to the Animation object, yet it is the CoinsWin object above it that must
		// end up inactive.
		Find("Animation").SendMessage("DisableCoinsWinGO");
		Assert.False(Find("CoinsWin").activeSelf);
	}
}
