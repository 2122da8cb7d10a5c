/*
 * Awake saves the world 2 level, resets score, combo, hint and wrong-answer state, hides every
 * menu and layout, shows the one layout the current slot picks, and schedules StartGame 1.25
 * seconds later, which starts the timer coroutine for that slot. A found object goes through
 * ChangeObjectInList, SetAndRemoveText and EnableCollider: the matching label shows the next
 * dictionary entry, that entry's scene object gets its collider enabled, and the entry is removed.
 * PauseGame, BuyCoins and the three resume methods set startGame and pauseOn together and hide or
 * show the layout; the resumes call StopAllCoroutines before starting a new timer.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Drives level seven, world 2's slots 2 and 3. Slot 2 runs a count-up round over one of six game
/// layouts, and slot 3 runs a 30-second countdown with the gameTA layout. It also keeps the queue of objects to
/// find, combo scoring, wrong-tap penalties, coin-paid hints and pausing. Variables.startGame is
/// the shared run flag: both timer coroutines loop only while it is true, and Update does nothing
/// while it is false.
/// </summary>
public class GameControllerLevelSeven : MonoBehaviour
{
	/// <summary>
	/// Supplies the penalty pause menu script that PauseGameOnFiveWrongAnswers restarts by message.
	/// </summary>
	public ScriptsL7 scripts;

	public ItemsL7 items;

	/// <summary>
	/// Holds the combo bar image and the multiplier flags that FillCombo raises, ComboByTime drains
	/// and AddScore reads.
	/// </summary>
	public CombosL7 combos;

	/// <summary>
	/// Slot 2 shows one of game1 to game6; slot 3 shows gameTA.
	/// </summary>
	public GamesL7 games;

	public MenusL7 menus;

	public HintL7 hints;

	public BingoL7 bingos;

	public MenuManager menuManager;

	/// <summary>
	/// Seconds counted up by Playtimer; only StartGame zeroes it, so a resumed slot 2 clock carries
	/// on from the same value.
	/// </summary>
	private int playTime;

	/// <summary>
	/// Both minutes and seconds are derived from playTime in slot 2 and from timeInt in slot 3.
	/// </summary>
	private int minutes;

	private int seconds;

	public Text timeText;

	private GameObject item1;

	private GameObject item2;

	private GameObject item3;

	private GameObject item4;

	private Text item1text;

	private Text item2text;

	private Text item3text;

	private Text item4text;

	/// <summary>
	/// Running score, copied into GeneralSettings.world2PointsSum after every AddScore.
	/// </summary>
	[HideInInspector]
	public int pointsSum;

	/// <summary>
	/// FillCombo advances the combo only while this is above zero.
	/// </summary>
	[HideInInspector]
	public int numberOfHiddenObjects;

	/// <summary>
	/// Queue of objects still to find: the key is matched in EnableCollider to a scene object name,
	/// and the value is the label text. The entry First() returns is treated as the next one, so
	/// this must be filled before any found-object call.
	/// </summary>
	[HideInInspector]
	public Dictionary<string, string> hiddenObjectsDictionary;

	/// <summary>
	/// Delay in seconds between Awake and StartGame.
	/// </summary>
	[HideInInspector]
	public float startGameTime;

	/// <summary>
	/// Counts down from 2 in Update while isWrongAnswer is set.
	/// </summary>
	[HideInInspector]
	public float timerForWrongAnswers;

	private bool isWrongAnswer;

	/// <summary>
	/// Wrong taps counted by WrongAnswer; a count of 5 triggers the penalty pause, and
	/// NumberOfWrongAnswersReset clears it 3 seconds after a wrong tap.
	/// </summary>
	[HideInInspector]
	public int numberOfWrongAnswers;

	/// <summary>
	/// Seconds left in the slot 3 countdown, set to 30 in Awake; StartGame and the resumes leave it
	/// alone, so a paused countdown continues where it stopped.
	/// </summary>
	private int timeInt;

	public int TimeInt
	{
		get
		{
			return timeInt;
		}
		set
		{
			timeInt = value;
		}
	}

	private void Awake()
	{
		PlayerPrefs.SetInt("world2Level", GeneralSettings.world2CurrentLevel);
		PlayerPrefs.Save();
		// The index is the current level, so the value printed is that level's game number.
		print("game in level " + GeneralSettings.world2CurrentLevel + ": " + GeneralSettings.world2GameNumberInLevel[GeneralSettings.world2CurrentLevel]);
		startGameTime = 1.25f;
		pointsSum = numberOfHiddenObjects = 0;
		items.item1text.text = items.item2text.text = items.item3text.text = items.item4text.text = string.Empty;
		timerForWrongAnswers = 0f;
		numberOfWrongAnswers = 0;
		bingos.bingoStateHash = Animator.StringToHash("Base Layer.Bingo2Animation");
		// Must agree with the literal "30" that StartGame writes to the HUD before the first
		// countdown tick.
		timeInt = 30;
		hints.hintDisableTime = 1.5f;
		hints.hintInactivityTime = 10f;
		hints.lostCoinsState = Animator.StringToHash("Base Layer.LoseCoins");
		hints.buyCoinsState = Animator.StringToHash("Base Layer.BuyHints");
		// Four menus handed to menuManager in this order: pause, high score, penalty pause,
		// gameplay.
		menuManager.disabledObjects = new GameObject[4];
		menuManager.disabledObjects[0] = menus.pauseMenu;
		menuManager.disabledObjects[1] = menus.highScoreMenu;
		menuManager.disabledObjects[2] = menus.penaltyPauseMenu;
		menuManager.disabledObjects[3] = menus.gamePlayMenu;
		menuManager.DisableObject(menus.pauseMenu);
		menuManager.DisableObject(menus.highScoreMenu);
		menuManager.DisableObject(menus.penaltyPauseMenu);
		menuManager.DisableObject(menus.gamePlayMenu);
		// All seven layouts are hidden first so that at most the one chosen below is active.
		games.game1.SetActive(false);
		games.game2.SetActive(false);
		games.game3.SetActive(false);
		games.game4.SetActive(false);
		games.game5.SetActive(false);
		games.game6.SetActive(false);
		games.gameTA.SetActive(false);
		// In slot 2 the entry at index 2 (1 to 6) picks the layout; any other value leaves all six
		// hidden.
		if (GeneralSettings.world2CurrentLevel == 2)
		{
			switch (GeneralSettings.world2GameNumberInLevel[2])
			{
			case 1:
				if (!games.game1.activeSelf)
				{
					games.game1.SetActive(true);
				}
				break;
			case 2:
				if (!games.game2.activeSelf)
				{
					games.game2.SetActive(true);
				}
				break;
			case 3:
				if (!games.game3.activeSelf)
				{
					games.game3.SetActive(true);
				}
				break;
			case 4:
				if (!games.game4.activeSelf)
				{
					games.game4.SetActive(true);
				}
				break;
			case 5:
				if (!games.game5.activeSelf)
				{
					games.game5.SetActive(true);
				}
				break;
			case 6:
				if (!games.game6.activeSelf)
				{
					games.game6.SetActive(true);
				}
				break;
			}
		}
		else if (GeneralSettings.world2CurrentLevel == 3)
		{
			// In slot 3 only the value 1 shows gameTA.
			switch (GeneralSettings.world2GameNumberInLevel[3])
			{
			case 1:
				if (!games.gameTA.activeSelf)
				{
					games.gameTA.SetActive(true);
				}
				break;
			}
		}
		// The HUD and timer start only when StartGame runs after this delay.
		Invoke("StartGame", startGameTime);
		// Only enables the hint button; its interactable state is left unchanged when coins are
		// short.
		CheckCoinsForHint();
		SoundManager.Instance.BackgroundMenuMusicStop();
		SoundManager.Instance.BackgroundMusicPlay();
	}

	private void StartGame()
	{
		menuManager.ShowMenu(menus.gamePlayMenu);
		Variables.startGame = true;
		combos.comboFull.fillAmount = 0f;
		combos.combo2x = combos.combo3x = combos.combo4x = combos.combo5x = combos.combo6x = false;
		playTime = 0;
		seconds = minutes = 0;
		// Slot 2 counts up; slot 3 counts down; any other level starts no timer.
		if (GeneralSettings.world2CurrentLevel == 2)
		{
			StartCoroutine(Playtimer());
		}
		else if (GeneralSettings.world2CurrentLevel == 3)
		{
			// minutes is 0 here, so the HUD reads 00:30 during the second before the first
			// countdown tick.
			timeText.text = $"{minutes:00}:30";
			StartCoroutine(CountdownTimer());
		}
	}

	private void Update()
	{
		// Nothing here runs while startGame is false, so pause and the coins menu freeze the hint
		// timers and the wrong-answer window.
		if (Variables.startGame)
		{
			HintBtnInactivity();
			DisableHintAfterSeconds();
			if (isWrongAnswer)
			{
				timerForWrongAnswers -= Time.deltaTime;
				if (timerForWrongAnswers <= 0f)
				{
					isWrongAnswer = false;
				}
			}
		}
	}

	/// <summary>
	/// The flag is tested only before each one-second wait, so a tick already waiting still counts
	/// once after a pause unless StopAllCoroutines ends it first.
	/// </summary>
	private IEnumerator Playtimer()
	{
		while (Variables.startGame)
		{
			yield return new WaitForSeconds(1f);
			playTime++;
			seconds = playTime % 60;
			// Example: playTime 75 gives 01:15; playTime 3600 gives minutes 60 % 60 = 0, so the
			// display wraps to 00:00 after an hour.
			minutes = playTime / 60 % 60;
			timeText.text = $"{minutes:00}:{seconds:00}";
		}
	}

	private IEnumerator CountdownTimer()
	{
		while (Variables.startGame)
		{
			yield return new WaitForSeconds(1f);
			// Each tick lowers timeInt by one: at 5 the clock sound plays and the HUD shows 00:04,
			// and the sound plays on every tick from 5 down to 1.
			if (timeInt > 0)
			{
				if (timeInt <= 5 && timeInt > 0)
				{
					SoundManager.Instance.ClockPlay();
				}
				timeInt--;
				seconds = timeInt % 60;
				minutes = timeInt / 60 % 60;
				timeText.text = $"{minutes:00}:{seconds:00}";
				continue;
			}
			// Once timeInt is 0 every further second rewrites 00:00 and plays the stop and end
			// sounds again, for as long as startGame stays true.
			timeText.text = $"{minutes:00}:{timeInt:00}";
			SoundManager.Instance.ClockPlayStop();
			SoundManager.Instance.ClockEndPlay();
		}
	}

	private void HintBtnInactivity()
	{
		// With no hint showing and enough coins, 10 seconds count down; on the first frame after
		// the time goes below 0 the next branch plays the button animation and sound and restarts
		// at 10.
		if (hints.hintInactivityTime >= 0f && !hints.hintOn && GeneralSettings.coins >= GeneralSettings.coinsForHint)
		{
			hints.hintInactivityTime -= Time.deltaTime;
		}
		else if (!hints.hintOn && GeneralSettings.coins >= GeneralSettings.coinsForHint)
		{
			hints.buttonHintAnimHolder.animation.Play();
			SoundManager.Instance.SoundHintInactivity();
			hints.hintInactivityTime = 10f;
		}
		else if (hints.hintOn || GeneralSettings.coins < GeneralSettings.coinsForHint)
		{
			hints.hintInactivityTime = 10f;
		}
	}

	private void DisableHintAfterSeconds()
	{
		// A hint marker stays visible for 1.5 seconds of running time, then every object tagged
		// Hint is hidden and both timers return to their starting values.
		if (hints.hintOn)
		{
			hints.hintDisableTime -= Time.deltaTime;
			if (hints.hintDisableTime <= 0f)
			{
				// hintOn is true inside this branch, so the toggle sets it to false.
				hints.hintOn = !hints.hintOn;
				GameObject[] hintsArray = GameObject.FindGameObjectsWithTag("Hint");
				foreach (GameObject hint in hintsArray)
				{
					hint.SetActive(false);
				}
				hints.hintInactivityTime = 10f;
				hints.hintDisableTime = 1.5f;
				// The button becomes usable again only if coins still cover a hint.
				CheckCoinsForHint();
			}
		}
	}

	/// <summary>
	/// Waits at least one frame, then until layer 0 of the pause menu's animator reaches
	/// normalizedTime 1, so the layout is hidden only after the menu animation has played through.
	/// </summary>
	public IEnumerator WaitForAnimation(Animator animator)
	{
		AnimatorStateInfo animatorStateInfo;
		do
		{
			yield return null;
			animatorStateInfo = animator.GetCurrentAnimatorStateInfo(0);
		}
		while (animatorStateInfo.normalizedTime < 1f);
		// gameTA is hidden for slot 3; the switch below reads the slot 2 entry whatever the
		// current level is.
		games.gameTA.SetActive(false);
		switch (GeneralSettings.world2GameNumberInLevel[2])
		{
		case 1:
			games.game1.SetActive(false);
			break;
		case 2:
			games.game2.SetActive(false);
			break;
		case 3:
			games.game3.SetActive(false);
			break;
		case 4:
			games.game4.SetActive(false);
			break;
		case 5:
			games.game5.SetActive(false);
			break;
		case 6:
			games.game6.SetActive(false);
			break;
		}
		// Ends the timer coroutine so the clock stays frozen while paused; Invoke calls such as
		// NumberOfWrongAnswersReset are not coroutines and still fire.
		StopAllCoroutines();
		ResetCombo();
		DisableHint();
		SoundManager.Instance.BackgroundMusicStop();
		SoundManager.Instance.BackgroundMenuMusicPlay();
		SoundManager.Instance.SoundClickPlay();
	}

	public void PauseGame()
	{
		menuManager.ShowMenu(menus.pauseMenu);
		// Clearing the flag stops Update's work and lets the timer loops exit; the pause menu must
		// carry an Animator for the coroutine below.
		Variables.startGame = false;
		Variables.pauseOn = true;
		StartCoroutine(WaitForAnimation(menus.pauseMenu.GetComponent<Animator>()));
	}

	public void ResumeGame()
	{
		Variables.startGame = true;
		Variables.pauseOn = false;
		// A pause answered within a second leaves its timer and its pending WaitForAnimation
		// running: end them, so only the timer started below runs.
		StopAllCoroutines();
		// Only the current slot's layout and its matching timer are restored; playTime and timeInt
		// keep their values.
		if (GeneralSettings.world2CurrentLevel == 2)
		{
			switch (GeneralSettings.world2GameNumberInLevel[2])
			{
			case 1:
				if (!games.game1.activeSelf)
				{
					games.game1.SetActive(true);
				}
				break;
			case 2:
				if (!games.game2.activeSelf)
				{
					games.game2.SetActive(true);
				}
				break;
			case 3:
				if (!games.game3.activeSelf)
				{
					games.game3.SetActive(true);
				}
				break;
			case 4:
				if (!games.game4.activeSelf)
				{
					games.game4.SetActive(true);
				}
				break;
			case 5:
				if (!games.game5.activeSelf)
				{
					games.game5.SetActive(true);
				}
				break;
			case 6:
				if (!games.game6.activeSelf)
				{
					games.game6.SetActive(true);
				}
				break;
			}
			StartCoroutine(Playtimer());
		}
		else if (GeneralSettings.world2CurrentLevel == 3)
		{
			switch (GeneralSettings.world2GameNumberInLevel[3])
			{
			case 1:
				if (!games.gameTA.activeSelf)
				{
					games.gameTA.SetActive(true);
				}
				break;
			}
			StartCoroutine(CountdownTimer());
		}
		SoundManager.Instance.BackgroundMenuMusicStop();
		SoundManager.Instance.BackgroundMusicPlay();
		SoundManager.Instance.SoundClickPlay();
		menuManager.ShowMenu(menus.gamePlayMenu);
	}

	/// <summary>
	/// key is not read; the first of the four labels whose text equals value is refilled, and if no
	/// label matches nothing changes. Example: label 2 showing "Owl" and value "Owl" refills label
	/// 2 only.
	/// </summary>
	public void ChangeObjectInList(string key, string value)
	{
		if (items.item1text.text.Equals(value))
		{
			SetAndRemoveText(items.item1text, items.item1AnimHolder);
		}
		else if (items.item2text.text.Equals(value))
		{
			SetAndRemoveText(items.item2text, items.item2AnimHolder);
		}
		else if (items.item3text.text.Equals(value))
		{
			SetAndRemoveText(items.item3text, items.item3AnimHolder);
		}
		else if (items.item4text.text.Equals(value))
		{
			SetAndRemoveText(items.item4text, items.item4AnimHolder);
		}
	}

	/// <summary>
	/// The label takes First().Value before EnableCollider removes that entry, so the label shown
	/// and the collider enabled belong to the same object; with the queue empty the label is
	/// cleared and plays its disappear animation.
	/// </summary>
	private void SetAndRemoveText(Text itemText, GameObject itemAnimationHolder)
	{
		if (hiddenObjectsDictionary.Count > 0)
		{
			itemText.text = hiddenObjectsDictionary.First().Value;
			itemAnimationHolder.animation.Play("ItemsAnimation");
		}
		else
		{
			itemText.text = string.Empty;
			itemAnimationHolder.animation.Play("ItemsDisapearAnimation");
		}
		EnableCollider();
	}

	public void EnableCollider()
	{
		// An empty queue leaves all colliders as they are.
		if (hiddenObjectsDictionary.Count <= 0)
		{
			return;
		}
		// Maps each key to a fixed scene object name; GameObject.Find finds only active objects,
		// so the named object must exist and be active here.
		switch (hiddenObjectsDictionary.First().Key)
		{
		case "Apple":
			GameObject.Find("Object_1").collider2D.enabled = true;
			break;
		case "Bananas":
			GameObject.Find("Object_2").collider2D.enabled = true;
			break;
		case "Bird":
			GameObject.Find("Object_3").collider2D.enabled = true;
			break;
		case "Blue Bottle":
			GameObject.Find("Object_4").collider2D.enabled = true;
			break;
		case "Blue Cheese":
			GameObject.Find("Object_5").collider2D.enabled = true;
			break;
		case "Bread":
			GameObject.Find("Object_6").collider2D.enabled = true;
			break;
		case "Butterfly":
			GameObject.Find("Object_7").collider2D.enabled = true;
			break;
		case "Cactus":
			GameObject.Find("Object_8").collider2D.enabled = true;
			break;
		case "Candle":
			GameObject.Find("Object_9").collider2D.enabled = true;
			break;
		case "Candy Cane":
			GameObject.Find("Object_10").collider2D.enabled = true;
			break;
		case "Clock":
			GameObject.Find("Object_11").collider2D.enabled = true;
			break;
		case "Clothes Pin":
			GameObject.Find("Object_12").collider2D.enabled = true;
			break;
		case "Chef's Hat":
			GameObject.Find("Object_13").collider2D.enabled = true;
			break;
		case "Dice":
			GameObject.Find("Object_15").collider2D.enabled = true;
			break;
		case "Painting":
			GameObject.Find("Object_16").collider2D.enabled = true;
			break;
		case "Carp":
			GameObject.Find("Object_17").collider2D.enabled = true;
			break;
		case "Desk Globe":
			GameObject.Find("Object_18").collider2D.enabled = true;
			break;
		case "Green Bottle":
			GameObject.Find("Object_19").collider2D.enabled = true;
			break;
		case "Hamburger":
			GameObject.Find("Object_20").collider2D.enabled = true;
			break;
		case "Orange Juice":
			GameObject.Find("Object_21").collider2D.enabled = true;
			break;
		case "Padlock":
			GameObject.Find("Object_22").collider2D.enabled = true;
			break;
		case "Microscope":
			GameObject.Find("Object_23").collider2D.enabled = true;
			break;
		case "Mixer":
			GameObject.Find("Object_24").collider2D.enabled = true;
			break;
		case "Octopus":
			GameObject.Find("Object_25").collider2D.enabled = true;
			break;
		case "Old Radio":
			GameObject.Find("Object_26").collider2D.enabled = true;
			break;
		case "Owl":
			GameObject.Find("Object_27").collider2D.enabled = true;
			break;
		case "Red Bell Pepper":
			GameObject.Find("Object_28").collider2D.enabled = true;
			break;
		case "Penguin":
			GameObject.Find("Object_29").collider2D.enabled = true;
			break;
		case "Pizza":
			GameObject.Find("Object_30").collider2D.enabled = true;
			break;
		case "Racquet":
			GameObject.Find("Object_31").collider2D.enabled = true;
			break;
		case "Seashell":
			GameObject.Find("Object_32").collider2D.enabled = true;
			break;
		case "Spilled Drink":
			GameObject.Find("Object_33").collider2D.enabled = true;
			break;
		case "Strawberry":
			GameObject.Find("Object_34").collider2D.enabled = true;
			break;
		case "Sun":
			GameObject.Find("Object_35").collider2D.enabled = true;
			break;
		case "Teddy Bear":
			GameObject.Find("Object_36").collider2D.enabled = true;
			break;
		case "Tempera":
			GameObject.Find("Object_37").collider2D.enabled = true;
			break;
		case "Traffic Cone":
			GameObject.Find("Object_38").collider2D.enabled = true;
			break;
		case "Turtle":
			GameObject.Find("Object_39").collider2D.enabled = true;
			break;
		case "Typewritter":
			GameObject.Find("Object_40").collider2D.enabled = true;
			break;
		case "Violin":
			GameObject.Find("Object_41").collider2D.enabled = true;
			break;
		}
		// The first entry is removed even when its key matches no case, so every call consumes one
		// entry.
		hiddenObjectsDictionary.Remove(hiddenObjectsDictionary.First().Key);
	}

	public void AddScore(int pointsPerObject)
	{
		// The first raised flag in the order 2x to 6x sets the multiplier. Example: 10 points with
		// combo4x adds 40, and with no flag it adds 10.
		if (combos.combo2x)
		{
			pointsSum += 2 * pointsPerObject;
		}
		else if (combos.combo3x)
		{
			pointsSum += 3 * pointsPerObject;
		}
		else if (combos.combo4x)
		{
			pointsSum += 4 * pointsPerObject;
		}
		else if (combos.combo5x)
		{
			pointsSum += 5 * pointsPerObject;
		}
		else if (combos.combo6x)
		{
			pointsSum += 6 * pointsPerObject;
		}
		else
		{
			pointsSum += 1 * pointsPerObject;
		}
		GeneralSettings.world2PointsSum = pointsSum;
	}

	public void FillCombo()
	{
		// Each call refills the bar to 1. An empty bar starts 2x, and later steps need the bar
		// below 1, which ComboByTime makes true after a frame of draining. Steps go 3x, 4x, 5x,
		// then 6x, which stays at 6x.
		if (numberOfHiddenObjects > 0)
		{
			if (combos.comboFull.fillAmount == 0f)
			{
				combos.comboFull.fillAmount = 1f;
				combos.combo2x = true;
			}
			else if (combos.comboFull.fillAmount < 1f && combos.combo2x)
			{
				combos.comboFull.fillAmount = 1f;
				combos.combo2x = false;
				combos.combo3x = true;
			}
			else if (combos.comboFull.fillAmount < 1f && combos.combo3x)
			{
				combos.comboFull.fillAmount = 1f;
				combos.combo2x = combos.combo3x = false;
				combos.combo4x = true;
			}
			else if (combos.comboFull.fillAmount < 1f && combos.combo4x)
			{
				combos.comboFull.fillAmount = 1f;
				combos.combo2x = combos.combo3x = combos.combo4x = false;
				combos.combo5x = true;
			}
			else if (combos.comboFull.fillAmount < 1f && combos.combo5x)
			{
				combos.comboFull.fillAmount = 1f;
				combos.combo2x = combos.combo3x = combos.combo4x = combos.combo5x = false;
				combos.combo6x = true;
			}
			else if (combos.comboFull.fillAmount < 1f && combos.combo6x)
			{
				combos.comboFull.fillAmount = 1f;
				combos.combo2x = combos.combo3x = combos.combo4x = combos.combo5x = false;
				combos.combo6x = true;
			}
		}
		SoundManager.Instance.SoundCorrectPlay();
		// A correct find also delays the hint button nudge by a full 10 seconds.
		hints.hintInactivityTime = 10f;
	}

	/// <summary>
	/// Meant to be called every frame: the bar loses a third per second, so a full bar empties in 3
	/// seconds. Example: finding again after 1 second with fill near 0.67 steps the combo up.
	/// </summary>
	public void ComboByTime()
	{
		if (combos.combo2x)
		{
			combos.comboFull.fillAmount -= 1f / 3f * Time.deltaTime;
			if (combos.comboFull.fillAmount <= 0f)
			{
				// At zero every flag drops; fillAmount cannot go below 0, so the next FillCombo
				// meets the empty-bar case and restarts at 2x.
				combos.combo2x = combos.combo3x = combos.combo4x = combos.combo5x = combos.combo6x = false;
			}
		}
		else if (combos.combo3x)
		{
			combos.combo2x = false;
			combos.comboFull.fillAmount -= 1f / 3f * Time.deltaTime;
			if (combos.comboFull.fillAmount <= 0f)
			{
				combos.combo2x = combos.combo3x = combos.combo4x = combos.combo5x = combos.combo6x = false;
			}
		}
		else if (combos.combo4x)
		{
			combos.combo2x = combos.combo3x = false;
			combos.comboFull.fillAmount -= 1f / 3f * Time.deltaTime;
			if (combos.comboFull.fillAmount <= 0f)
			{
				combos.combo2x = combos.combo3x = combos.combo4x = combos.combo5x = combos.combo6x = false;
			}
		}
		else if (combos.combo5x)
		{
			combos.combo2x = combos.combo3x = combos.combo4x = false;
			combos.comboFull.fillAmount -= 1f / 3f * Time.deltaTime;
			if (combos.comboFull.fillAmount <= 0f)
			{
				combos.combo2x = combos.combo3x = combos.combo4x = combos.combo5x = combos.combo6x = false;
			}
		}
		else if (combos.combo6x)
		{
			combos.combo2x = combos.combo3x = combos.combo4x = combos.combo5x = false;
			combos.comboFull.fillAmount -= 1f / 3f * Time.deltaTime;
			if (combos.comboFull.fillAmount <= 0f)
			{
				combos.combo2x = combos.combo3x = combos.combo4x = combos.combo5x = combos.combo6x = false;
			}
		}
		else
		{
			// With no flag raised the bar is left unchanged.
			combos.combo2x = combos.combo3x = combos.combo4x = combos.combo5x = false;
		}
	}

	public void WrongAnswer()
	{
		// Opens a 2-second wrong-answer window that Update closes.
		isWrongAnswer = true;
		timerForWrongAnswers = 2f;
		Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		Vector3 mousePos = ray.origin;
		GameObject wrongAnswerObject = WrongAnswerObjectPooler.instance.GetPooledObject();
		// When the pool has no free marker, the sound, the 3-second reset, the combo and hint
		// reset and the count are all skipped.
		if (wrongAnswerObject != null)
		{
			// The marker is placed at the tap's world x and y with z fixed at 20.
			wrongAnswerObject.transform.position = new Vector3(mousePos.x, mousePos.y, 20f);
			wrongAnswerObject.transform.rotation = transform.rotation;
			wrongAnswerObject.SetActive(true);
			SoundManager.Instance.SoundWrongPlay();
			// Every wrong tap schedules its own reset. Example: taps at 0, 0.5, 1, 1.5 and 2
			// seconds reach a count of 5 before the first reset at 3 seconds.
			Invoke("NumberOfWrongAnswersReset", 3f);
			ResetCombo();
			DisableHint();
			if (timerForWrongAnswers > 0f)
			{
				numberOfWrongAnswers++;
				return;
			}
			numberOfWrongAnswers = 0;
			timerForWrongAnswers = 0f;
		}
	}

	public void ResetWrongAnswers()
	{
		// Clears the count and timer and hides every object tagged WrongAnswer, but only when at
		// least one wrong tap is counted.
		if (numberOfWrongAnswers > 0)
		{
			numberOfWrongAnswers = 0;
			timerForWrongAnswers = 0f;
			GameObject[] wrongAnswers = GameObject.FindGameObjectsWithTag("WrongAnswer");
			for (int i = 0; i < wrongAnswers.Length; i++)
			{
				wrongAnswers[i].SetActive(false);
			}
		}
	}

	public void NumberOfWrongAnswersReset()
	{
		numberOfWrongAnswers = 0;
	}

	public void PauseGameOnFiveWrongAnswers()
	{
		if (numberOfWrongAnswers >= 5)
		{
			// PauseGame runs first so the penalty menu is shown after the pause menu.
			PauseGame();
			menuManager.ShowMenu(menus.penaltyPauseMenu);
			// SendMessage calls any method named Start on that script's GameObject, rerunning the
			// penalty menu's setup.
			scripts.penaltyPauseMenuScript.SendMessage("Start");
		}
	}

	public void ResetCombo()
	{
		combos.combo2x = combos.combo3x = combos.combo4x = combos.combo5x = combos.combo6x = false;
		combos.comboFull.fillAmount = 0f;
	}

	public void Hint()
	{
		// While a hint is showing, this call only resets the combo and plays the click.
		if (!hints.hintOn)
		{
			if (GeneralSettings.coins >= GeneralSettings.coinsForHint)
			{
				// Coins are taken and saved before HintTheObject runs, so they are spent even if
				// no marker can be placed.
				GeneralSettings.coins -= GeneralSettings.coinsForHint;
				PlayerPrefs.SetInt("coins", GeneralSettings.coins);
				PlayerPrefs.Save();
				hints.lostCoinsAnimator.Play(hints.lostCoinsState, -1, 0f);
				HintTheObject();
			}
			else
			{
				Debug.LogWarning("coins<: ");
				BuyCoins();
			}
		}
		// Every hint press, paid or not, ends the current combo.
		ResetCombo();
		SoundManager.Instance.SoundClickPlay();
	}

	/// <summary>
	/// Scans the children of "HiddenObjects" in order and marks the first one with an enabled
	/// collider, which is the object EnableCollider unlocked.
	/// </summary>
	private void HintTheObject()
	{
		GameObject hiddenObjects = GameObject.Find("HiddenObjects");
		if (hiddenObjects != null)
		{
			int childCount = hiddenObjects.transform.childCount;
			for (int i = 0; i < childCount; i++)
			{
				if (!hiddenObjects.transform.GetChild(i).collider2D.enabled)
				{
					continue;
				}
				GameObject hintObject = HintObjectPooler.instance.GetPooledObject();
				if (hintObject == null)
				{
					return;
				}
				// Setting hintOn starts the 1.5-second countdown in DisableHintAfterSeconds.
				hints.hintOn = true;
				hintObject.transform.position = new Vector3(hiddenObjects.transform.GetChild(i).transform.position.x, hiddenObjects.transform.GetChild(i).transform.position.y, 20f);
				hintObject.transform.rotation = hiddenObjects.transform.GetChild(i).transform.rotation;
				hintObject.SetActive(true);
				if (hintObject.activeInHierarchy)
				{
					DisableBtnHint();
				}
				// At most one marker is placed per call.
				break;
			}
			return;
		}
		Debug.LogWarning("hiddenObjects is null: " + hiddenObjects);
	}

	public void DisableHint()
	{
		// Resets both hint timers, hides all markers and re-enables the button whatever the coin
		// count is; a later press with too few coins leads to BuyCoins.
		hints.hintOn = false;
		hints.hintDisableTime = 1.5f;
		hints.hintInactivityTime = 10f;
		GameObject[] hintsArray = GameObject.FindGameObjectsWithTag("Hint");
		if (hintsArray != null)
		{
			for (int i = 0; i < hintsArray.Length; i++)
			{
				hintsArray[i].SetActive(false);
			}
			EnableBtnHint();
		}
		else
		{
			Debug.LogWarning("hintsArray is null: " + hintsArray);
		}
	}

	private void CheckCoinsForHint()
	{
		if (GeneralSettings.coins >= GeneralSettings.coinsForHint)
		{
			EnableBtnHint();
		}
	}

	private void EnableBtnHint()
	{
		hints.btnHint.interactable = true;
	}

	private void DisableBtnHint()
	{
		hints.btnHint.interactable = false;
	}

	private void BuyCoins()
	{
		try
		{
			menuManager.ShowMenu(menus.videoForCoinsMenu);
			// Stops the run as PauseGame does, but the layout is hidden at once and no coroutine
			// is stopped; a waiting timer loop exits after its next tick.
			Variables.startGame = false;
			Variables.pauseOn = true;
			if (GeneralSettings.world2CurrentLevel == 2)
			{
				switch (GeneralSettings.world2GameNumberInLevel[2])
				{
				case 1:
					if (games.game1.activeSelf)
					{
						games.game1.SetActive(false);
					}
					break;
				case 2:
					if (games.game2.activeSelf)
					{
						games.game2.SetActive(false);
					}
					break;
				case 3:
					if (games.game3.activeSelf)
					{
						games.game3.SetActive(false);
					}
					break;
				case 4:
					if (games.game4.activeSelf)
					{
						games.game4.SetActive(false);
					}
					break;
				case 5:
					if (games.game5.activeSelf)
					{
						games.game5.SetActive(false);
					}
					break;
				case 6:
					if (games.game6.activeSelf)
					{
						games.game6.SetActive(false);
					}
					break;
				}
			}
			else if (GeneralSettings.world2CurrentLevel == 3)
			{
				switch (GeneralSettings.world2GameNumberInLevel[3])
				{
				case 1:
					if (games.gameTA.activeSelf)
					{
						games.gameTA.SetActive(false);
					}
					break;
				}
			}
			ResetCombo();
			DisableHint();
			SoundManager.Instance.BackgroundMusicStop();
			SoundManager.Instance.BackgroundMenuMusicPlay();
			SoundManager.Instance.SoundClickPlay();
		}
		catch (UnityException ex)
		{
			Debug.LogError("ex.Message: " + ex.Message);
		}
	}

	public void VideoForCoinsYes()
	{
		// Starts the rewarded video through BannerAndInterstital, then resumes play the same way
		// ResumeGame does.
		BannerAndInterstital.Instance.WatcUnityAdsVideoForCoins();
		Variables.startGame = true;
		Variables.pauseOn = false;
		StopAllCoroutines();
		if (GeneralSettings.world2CurrentLevel == 2)
		{
			switch (GeneralSettings.world2GameNumberInLevel[2])
			{
			case 1:
				if (!games.game1.activeSelf)
				{
					games.game1.SetActive(true);
				}
				break;
			case 2:
				if (!games.game2.activeSelf)
				{
					games.game2.SetActive(true);
				}
				break;
			case 3:
				if (!games.game3.activeSelf)
				{
					games.game3.SetActive(true);
				}
				break;
			case 4:
				if (!games.game4.activeSelf)
				{
					games.game4.SetActive(true);
				}
				break;
			case 5:
				if (!games.game5.activeSelf)
				{
					games.game5.SetActive(true);
				}
				break;
			case 6:
				if (!games.game6.activeSelf)
				{
					games.game6.SetActive(true);
				}
				break;
			}
			StartCoroutine(Playtimer());
		}
		else if (GeneralSettings.world2CurrentLevel == 3)
		{
			switch (GeneralSettings.world2GameNumberInLevel[3])
			{
			case 1:
				if (!games.gameTA.activeSelf)
				{
					games.gameTA.SetActive(true);
				}
				break;
			}
			StartCoroutine(CountdownTimer());
		}
		SoundManager.Instance.BackgroundMenuMusicStop();
		SoundManager.Instance.BackgroundMusicPlay();
		SoundManager.Instance.SoundClickPlay();
		SoundManager.Instance.SoundClickPlay();
		menuManager.ShowMenu(menus.gamePlayMenu);
	}

	public void VideoForCoinsNo()
	{
		// Resumes exactly as VideoForCoinsYes does, minus the video.
		Variables.startGame = true;
		Variables.pauseOn = false;
		StopAllCoroutines();
		if (GeneralSettings.world2CurrentLevel == 2)
		{
			switch (GeneralSettings.world2GameNumberInLevel[2])
			{
			case 1:
				if (!games.game1.activeSelf)
				{
					games.game1.SetActive(true);
				}
				break;
			case 2:
				if (!games.game2.activeSelf)
				{
					games.game2.SetActive(true);
				}
				break;
			case 3:
				if (!games.game3.activeSelf)
				{
					games.game3.SetActive(true);
				}
				break;
			case 4:
				if (!games.game4.activeSelf)
				{
					games.game4.SetActive(true);
				}
				break;
			case 5:
				if (!games.game5.activeSelf)
				{
					games.game5.SetActive(true);
				}
				break;
			case 6:
				if (!games.game6.activeSelf)
				{
					games.game6.SetActive(true);
				}
				break;
			}
			StartCoroutine(Playtimer());
		}
		else if (GeneralSettings.world2CurrentLevel == 3)
		{
			switch (GeneralSettings.world2GameNumberInLevel[3])
			{
			case 1:
				if (!games.gameTA.activeSelf)
				{
					games.gameTA.SetActive(true);
				}
				break;
			}
			StartCoroutine(CountdownTimer());
		}
		SoundManager.Instance.BackgroundMenuMusicStop();
		SoundManager.Instance.BackgroundMusicPlay();
		SoundManager.Instance.SoundClickPlay();
		SoundManager.Instance.SoundClickPlay();
		menuManager.ShowMenu(menus.gamePlayMenu);
	}

	public string RaycastFunct2D(Vector3 v)
	{
		// A zero-direction ray only tests the point, so this returns the name of the collider
		// under the screen point; disabled colliders are not hit, so an object EnableCollider has
		// not unlocked yields an empty string.
		Vector2 rayPoint = Camera.main.ScreenToWorldPoint(v);
		RaycastHit2D hit = Physics2D.Raycast(rayPoint, Vector2.zero);
		if (hit.collider != null)
		{
			return hit.transform.name;
		}
		return string.Empty;
	}
}
