/*
 * Runs one hidden-object round. Awake saves the current world and level, hides every menu and
 * game, activates the game picked by GeneralSettings.world2CurrentLevel and
 * world2GameNumberInLevel, then invokes StartGame after startGameTime seconds. StartGame sets
 * Variables.startGame and starts a count-up timer at level 0 or a 30-second countdown at level 1;
 * Update, both timers and the hint logic only do work while that flag is true. Pausing, the
 * coin-video menu and the penalty pause clear the flag; the resume methods set it again, stop
 * leftover coroutines and restart the matching timer. Found objects refill the list from
 * hiddenObjectsDictionary, which also decides which collider is enabled next.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using System.Linq;
using System;

/// <summary>
/// Works through the inspector-assigned groups of scene references (items, combos, games, menus,
/// hints, scripts, bingos) and through the static GeneralSettings and Variables fields.
/// </summary>
public class GameControllerLevelSix : MonoBehaviour
{
	public ScriptsL6 scripts;
	public ItemsL6 items;
	public CombosL6 combos;
	public GamesL6 games;
	public MenusL6 menus;
	public HintL6 hints;
	public BingoL6 bingos;
	public MenuManager menuManager;

	//for level six

	int playTime;
	/// <summary>
	/// Both timer coroutines write minutes and seconds, so the countdown and the count-up share
	/// them.
	/// </summary>
	int minutes;
	int seconds;

	public Text timeText;
	//for level six

	GameObject item1;
	GameObject item2;
	GameObject item3;
	GameObject item4;
	Text item1text;
	Text item2text;
	Text item3text;
	Text item4text;
	
	[HideInInspector]
	public int pointsSum;
	[HideInInspector]
	public int numberOfHiddenObjects;
	[HideInInspector]
	public Dictionary <string, string> hiddenObjectsDictionary;

	[HideInInspector]
	public float startGameTime;

	[HideInInspector]
	public float timerForWrongAnswers;
	bool isWrongAnswer;
	[HideInInspector]
	public int numberOfWrongAnswers;

	//only for second game
	private int timeInt;
	/// <summary>
	/// Seconds left in the level 1 countdown. Awake sets it to 30, and CountdownTimer lowers the
	/// backing field directly.
	/// </summary>
	public int TimeInt 
	{ 
		get{ return timeInt;}
		set{ timeInt = value;}
	}

	void Awake() 
	{
		// Stores the current world-2 level and world in PlayerPrefs and writes them out with Save
		// before the scene is set up.
		PlayerPrefs.SetInt("world2Level", GeneralSettings.world2CurrentLevel);
		PlayerPrefs.SetInt("world", GeneralSettings.currentWorld);
		PlayerPrefs.Save();
		
		// world2GameNumberInLevel is indexed by the current level, so the array needs an entry for
		// it.
		print("game in level " + GeneralSettings.world2CurrentLevel + ": " + GeneralSettings.world2GameNumberInLevel[GeneralSettings.world2CurrentLevel]);

		startGameTime = 1.25f;
		numberOfHiddenObjects = pointsSum = 0;
		// Clears all four list slots. SetAndRemoveText fills them as objects are found.
		items.item1text.text = items.item2text.text = items.item3text.text = items.item4text.text = string.Empty;
		timerForWrongAnswers = 0;
		numberOfWrongAnswers = 0;
		// Stores the hash of the full state path so animator states can be compared as an int.
		bingos.bingoStateHash = Animator.StringToHash("Base Layer.Bingo2Animation");

		//Countdown before game starts. Only for second game.
		TimeInt = 30;

		//For hint
		hints.hintDisableTime = 1.5f;
		// The hint stays visible for 1.5 seconds before DisableHintAfterSeconds hides it. The hint
		// button is nudged after 10 seconds without a hint or a correct find. The same two values
		// are written again wherever these timers reset, so change them together.
		hints.hintInactivityTime = 10f;

		// Hint plays lostCoinsState when coins are spent.
		hints.lostCoinsState = Animator.StringToHash("Base Layer.LoseCoins");
		hints.buyCoinsState = Animator.StringToHash("Base Layer.BuyHints");

		//For MenuManager
		//array must be filled in the order objects will disable, because this objects become false in order beginning from the top
		menuManager.disabledObjects = new GameObject[4];
		
		// Slots 0 to 2 hold the overlay menus and slot 3 holds the gameplay menu, in the order the
		// existing comments describe.
		menuManager.disabledObjects[0] = menus.pauseMenu;
		menuManager.disabledObjects[1] = menus.highScoreMenu;
		menuManager.disabledObjects[2] = menus.penaltyPauseMenu;

		//After last element in the array should be last element, which will show
		menuManager.disabledObjects[3] = menus.gamePlayMenu;
		
		// All four start hidden. StartGame shows the gameplay menu after the delay.
		menuManager.DisableObject(menus.pauseMenu);
		menuManager.DisableObject(menus.highScoreMenu);
		menuManager.DisableObject(menus.penaltyPauseMenu);
		menuManager.DisableObject(menus.gamePlayMenu);
		
		//Disable all games. Later enable one selected via selection
		games.game1.SetActive(false);
		games.game2.SetActive(false);
		games.game3.SetActive(false);
		games.game4.SetActive(false);
		games.game5.SetActive(false);
		games.game6.SetActive(false);
		games.gameTA.SetActive(false);
		
		//enable the game, which is active for this level
		if(GeneralSettings.world2CurrentLevel == 0)
		{
			// At level 0 the number selects one of game1 to game6, and any other number leaves all
			// six hidden. At level 1 only number 1 exists, and it maps to gameTA. Any other level
			// leaves no game active.
			switch (GeneralSettings.world2GameNumberInLevel[0]) {
			case 1:
				if(!games.game1.activeSelf)
				{
					games.game1.SetActive(true);
				}
				break;
			case 2:
				if(!games.game2.activeSelf)
				{
					games.game2.SetActive(true);
				}
				break;
			case 3:
				if(!games.game3.activeSelf)
				{
					games.game3.SetActive(true);
				}
				break;
			case 4:
				if(!games.game4.activeSelf)
				{
					games.game4.SetActive(true);
				}
				break;
			case 5:
				if(!games.game5.activeSelf)
				{
					games.game5.SetActive(true);
				}
				break;
			case 6:
				if(!games.game6.activeSelf)
				{
					games.game6.SetActive(true);
				}
				break;
			}
		}
		else if(GeneralSettings.world2CurrentLevel == 1)
		{
			//for second level
			int gameNumber = GeneralSettings.world2GameNumberInLevel[1];
			
			switch (gameNumber) {
			case 1:
				if(!games.gameTA.activeSelf)
				{
					games.gameTA.SetActive(true);
				}
				break;
			}
		}
		
		//This delayed invoke let begin some animations
		Invoke("StartGame", startGameTime);
		
		// Only turns the hint button on when the coins cover a hint; it never turns it off. With
		// too few coins, the button keeps whatever state the scene gave it.
		CheckCoinsForHint();
		
		//Music and Sound
		SoundManager.Instance.BackgroundMenuMusicStop();
		SoundManager.Instance.BackgroundMusicPlay();
	}
	
	//---LEVEL SIX---
	void StartGame()
	{
		//Enable gamePlayMenu in StartGame method, because we want this parent gameObject all the time be inactive in inspector
		menuManager.ShowMenu(menus.gamePlayMenu);
		
		// From here on, Update and the timer loops run. Pausing clears this flag to halt them.
		Variables.startGame = true;
		
		//Disable combos for each level
		combos.comboFull.fillAmount = 0;
		combos.combo2x = combos.combo3x = combos.combo4x = combos.combo5x = combos.combo6x = false;
		
		//for Level six it is time seconds/minutes
		playTime = 0; 
		seconds = 0; 
		minutes = 0;

		//--------------LEVEL SIX------------

		//we want start timer only when the game starts. And if selected coutndown timer, it starts only when game starts.
		//So next lines when game starts

		if (GeneralSettings.world2CurrentLevel == 0) {
			StartCoroutine(Playtimer());
		} else if (GeneralSettings.world2CurrentLevel == 1) {
			// Shows 00:30 at once, because the countdown's first tick comes one second later. The
			// literal 30 matches TimeInt from Awake, so change both together.
			timeText.text = string.Format("{0:00}:{1:00}", minutes, 30);
			StartCoroutine(CountdownTimer()); 
		}

		//---------------End of LEVEL SIX-------------
	}
	
	/// <summary>
	/// Runs the hint idle timer, the hint auto-hide and the wrong-answer window each frame, but
	/// only while the round is running.
	/// </summary>
	void Update() 
	{
		//For level one - six
		if(Variables.startGame)
		{
			HintBtnInactivity();
			DisableHintAfterSeconds();

			if (isWrongAnswer) {
				// Frame time is subtracted, so at 60 fps the 2-second window lasts about 120
				// frames.
				timerForWrongAnswers -= Time.deltaTime;
				if(timerForWrongAnswers <= 0)
				{
					isWrongAnswer = false;
				}
			}

		}
	}

	/// <summary>
	/// Each pass waits one second and adds one. Minutes wrap at 60: playTime 3725 gives seconds
	/// 3725 % 60 = 5 and minutes 62 % 60 = 2, shown as "02:05". The loop ends at the first check
	/// after startGame is cleared.
	/// </summary>
	IEnumerator Playtimer() {
		while (Variables.startGame) {
			yield return new WaitForSeconds (1f);
			playTime ++;
			
			seconds = playTime%60;
			minutes = (playTime/60)%60;
			
			timeText.text = string.Format("{0:00}:{1:00}", minutes, seconds);
		}
	}

	/// <summary>
	/// Each second while time remains, the clock sound plays when timeInt is 5 down to 1, then the
	/// value drops by one and is drawn. For example, 5 plays the sound and shows "00:04". At zero
	/// the loop keeps running while startGame is true, and each second it redraws the time and
	/// calls ClockPlayStop and then ClockEndPlay.
	/// </summary>
	IEnumerator CountdownTimer() {

		while (Variables.startGame) {
			yield return new WaitForSeconds (1f);
			if (timeInt > 0) {
				if(timeInt <= 5 && timeInt > 0) 
				{
					SoundManager.Instance.ClockPlay();
				}

				timeInt -= 1;
				seconds = timeInt % 60;
				minutes = (timeInt/60)%60; 
				timeText.text = string.Format("{0:00}:{1:00}", minutes, seconds);
			}
			else {
				timeText.text = string.Format("{0:00}:{1:00}", minutes, timeInt);
				SoundManager.Instance.ClockPlayStop();
				SoundManager.Instance.ClockEndPlay();
			}
		}
	}

	/// <summary>
	/// When no hint is showing and a hint is affordable, the 10-second idle timer counts down. Once
	/// it passes below zero, the button animation and sound play and the timer restarts, so the
	/// nudge repeats roughly every 10 seconds. In every other state the timer is held at 10.
	/// FillCombo also resets it, so correct finds postpone the nudge.
	/// </summary>
	void HintBtnInactivity()
	{
		if(hints.hintInactivityTime >= 0 && !hints.hintOn && GeneralSettings.coins >= GeneralSettings.coinsForHint)
		{
			hints.hintInactivityTime -= Time.deltaTime; 
		}
		else if(!hints.hintOn && GeneralSettings.coins >= GeneralSettings.coinsForHint)
		{
			hints.buttonHintAnimHolder.animation.Play();

			SoundManager.Instance.SoundHintInactivity();

			hints.hintInactivityTime = 10f;
		}
		else if(hints.hintOn || GeneralSettings.coins < GeneralSettings.coinsForHint)
		{
			hints.hintInactivityTime = 10f;
		}
	}
	
	/// <summary>
	/// Hides a shown hint 1.5 seconds after it appeared. Only active objects tagged Hint are found,
	/// and each is deactivated. Unlike DisableHint, this re-enables the button through
	/// CheckCoinsForHint, so the button stays off when the coins no longer cover another hint.
	/// </summary>
	void DisableHintAfterSeconds()
	{
		if(hints.hintOn)
		{
			hints.hintDisableTime -= Time.deltaTime;
			if(hints.hintDisableTime <= 0)
			{
				hints.hintOn = !hints.hintOn;
				
				//hint off
				GameObject[] hintsArray = GameObject.FindGameObjectsWithTag("Hint");
				
				for(int i = 0; i < hintsArray.Length; i++)
				{
					hintsArray[i].SetActive(false);
				}
				
				hints.hintInactivityTime = 10f;
				hints.hintDisableTime = 1.5f;
				
				CheckCoinsForHint();
			}
		}
	}
	
	/// <summary>
	/// PauseGame starts this with the pause menu's animator. It polls once per frame until layer
	/// 0's normalizedTime reaches 1, which means the first play of the current state has finished.
	/// It then hides gameTA outright and, using index 0 of world2GameNumberInLevel, one of game1 to
	/// game6, and switches to menu music.
	/// </summary>
	public IEnumerator WaitForAnimation(Animator animator)
	{
		
		//This loop waits till the animation finishes
		do
		{
			yield return null;
		} while (animator.GetCurrentAnimatorStateInfo(0).normalizedTime < 1);
		
		//then disables the game
		
		games.gameTA.SetActive(false);
		switch (GeneralSettings.world2GameNumberInLevel[0]) {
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

		//For level six 
		StopAllCoroutines ();
		
		//Disable combo
		ResetCombo();
		
		//Disable hint
		DisableHint();
		
		//Music
		SoundManager.Instance.BackgroundMusicStop();
		SoundManager.Instance.BackgroundMenuMusicPlay();
		
		//Sound
		SoundManager.Instance.SoundClickPlay();
	}
	
	//PAUSE
	public void PauseGame()
	{
		menuManager.ShowMenu(menus.pauseMenu);
		
		Variables.startGame = false;
		Variables.pauseOn = true;
		
		StartCoroutine(WaitForAnimation(menus.pauseMenu.GetComponent<Animator>()));
	}
	
	//RESUME
	public void ResumeGame()
	{
		Variables.startGame = true;
		Variables.pauseOn = false;
		// A pause answered within a second leaves its timer and its pending WaitForAnimation
		// running: end them, so only the timer started below runs.
		StopAllCoroutines ();
		
		// Reactivates the game that Awake chose and restarts the matching timer. Playtimer
		// continues from the stored playTime, and CountdownTimer continues from timeInt, because
		// StartGame is not run again.
		if (GeneralSettings.world2CurrentLevel == 0) {
			switch (GeneralSettings.world2GameNumberInLevel[0]) {
			case 1:
				if(!games.game1.activeSelf)
				{
					games.game1.SetActive(true);
				}
				break;
			case 2:
				if(!games.game2.activeSelf)
				{
					games.game2.SetActive(true);
				}
				break;
			case 3:
				if(!games.game3.activeSelf)
				{
					games.game3.SetActive(true);
				}
				break;
			case 4:
				if(!games.game4.activeSelf)
				{
					games.game4.SetActive(true);
				}
				break;
			case 5:
				if(!games.game5.activeSelf)
				{
					games.game5.SetActive(true);
				}
				break;
			case 6:
				if(!games.game6.activeSelf)
				{
					games.game6.SetActive(true);
				}
				break;
			}
			
			//FOR LEVEL SIX
			//Resume timer
			StartCoroutine(Playtimer());
		} else if (GeneralSettings.world2CurrentLevel == 1) {
			//for second level
			int gameNumber = GeneralSettings.world2GameNumberInLevel[1];
			
			switch (gameNumber) {
			case 1:
				if(!games.gameTA.activeSelf)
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

		// The gameplay menu is shown last, after the game and the timer are running again.
		menuManager.ShowMenu(menus.gamePlayMenu);
	}
		
	/// <summary>
	/// Looks for the first list slot whose text equals value and refills it. If no slot matches,
	/// nothing changes, including the colliders.
	/// </summary>
	public void ChangeObjectInList(string key, string value)
	{
		if(items.item1text.text.Equals(value))
		{
			SetAndRemoveText(items.item1text, items.item1AnimHolder);
		}
		else if(items.item2text.text.Equals(value))
		{
			SetAndRemoveText(items.item2text, items.item2AnimHolder);
		}
		else if (items.item3text.text.Equals (value)) {
			SetAndRemoveText(items.item3text, items.item3AnimHolder);
		}
		else if (items.item4text.text.Equals (value)) {
			SetAndRemoveText(items.item4text, items.item4AnimHolder);
		}
	}
	
	/// <summary>
	/// If entries remain, the slot takes the first entry's value and plays ItemsAnimation.
	/// Otherwise the slot is emptied and plays its disappear animation. EnableCollider then enables
	/// that same first entry's object and removes the entry. For example, with Egg first, the slot
	/// shows Egg's value, Object_8 becomes clickable and Egg leaves the dictionary.
	/// </summary>
	private void SetAndRemoveText(Text itemText, GameObject itemAnimationHolder)
	{
		if (hiddenObjectsDictionary.Count > 0) {
			itemText.text = hiddenObjectsDictionary.First().Value;
			itemAnimationHolder.animation.Play("ItemsAnimation");
		} else {
			//Remove list with object
			itemText.text = string.Empty;
			//Remove object with animation
			itemAnimationHolder.animation.Play("ItemsDisapearAnimation");
		}
		
		EnableCollider();
	}

	/// <summary>
	/// Maps each key by exact, case-sensitive text to a scene object named Object_1 to Object_42
	/// and enables its 2D collider, so only listed objects can be hit by RaycastFunct2D.
	/// GameObject.Find returns only active objects, and it returns null when none matches, which
	/// makes the collider access throw. An unknown key falls to default, and its entry is still
	/// removed.
	/// </summary>
	public void EnableCollider()
	{
		if(hiddenObjectsDictionary.Count > 0)
		{
			switch (hiddenObjectsDictionary.First().Key) {
			case "Baguette":
				GameObject.Find("Object_1").collider2D.enabled = true;
				break;
			case "Cherry":
				GameObject.Find("Object_2").collider2D.enabled = true;
				break;
			case "Clock":
				GameObject.Find("Object_3").collider2D.enabled = true;
				break;
			case "Espresso":
				GameObject.Find("Object_4").collider2D.enabled = true;
				break;
			case "Coffee Maker":
				GameObject.Find("Object_5").collider2D.enabled = true;
				break;
			case "Cutting Board":
				GameObject.Find("Object_6").collider2D.enabled = true;
				break;
			case "Djembe":
				GameObject.Find("Object_7").collider2D.enabled = true;
				break;
			case "Egg":
				GameObject.Find("Object_8").collider2D.enabled = true;
				break;
			case "Fan":
				
				GameObject.Find("Object_9").collider2D.enabled = true;
				break;
			case "Gilt-head Bream":
				GameObject.Find("Object_10").collider2D.enabled = true;
				break;
			case "Gingerbread Man":
				GameObject.Find("Object_11").collider2D.enabled = true;
				break;
			case "Lime Ice Cream":
				GameObject.Find("Object_12").collider2D.enabled = true;
				break;
			case "OK":
				GameObject.Find("Object_13").collider2D.enabled = true;
				break;
			case "Heart":
				GameObject.Find("Object_14").collider2D.enabled = true;
				break;
			case "Kettle":
				GameObject.Find("Object_15").collider2D.enabled = true;
				break;
			case "Leaf":
				GameObject.Find("Object_16").collider2D.enabled = true;
				break;
			case "Lime":
				GameObject.Find("Object_17").collider2D.enabled = true;
				break;
			case "Carmine":
				GameObject.Find("Object_18").collider2D.enabled = true;
				break;
			case "Mug":
				GameObject.Find("Object_19").collider2D.enabled = true;
				break;
			case "Mushroom":
				GameObject.Find("Object_20").collider2D.enabled = true;
				break;
			case "Nail Polish":
				GameObject.Find("Object_21").collider2D.enabled = true;
				break;
			case "Note":
				GameObject.Find("Object_22").collider2D.enabled = true;
				break;
			case "Notebook":
				GameObject.Find("Object_23").collider2D.enabled = true;
				break;
			case "Olive Oil":
				GameObject.Find("Object_24").collider2D.enabled = true;
				break;
			case "Pie":
				GameObject.Find("Object_25").collider2D.enabled = true;
				break;
			case "Magenta Ice Cream":
				GameObject.Find("Object_26").collider2D.enabled = true;
				break;
			case "Pizza Box":
				GameObject.Find("Object_27").collider2D.enabled = true;
				break;
			case "Dishes":
				GameObject.Find("Object_28").collider2D.enabled = true;
				break;
			case "Plunger":
				GameObject.Find("Object_29").collider2D.enabled = true;
				break;
			case "Popcorns":
				GameObject.Find("Object_30").collider2D.enabled = true;
				break;
			case "Poster":
				GameObject.Find("Object_31").collider2D.enabled = true;
				break;
			case "Radio":
				GameObject.Find("Object_32").collider2D.enabled = true;
				break;
			case "Salad":
				GameObject.Find("Object_33").collider2D.enabled = true;
				break;
			case "Slipper":
				GameObject.Find("Object_34").collider2D.enabled = true;
				break;
			case "Smiley":
				GameObject.Find("Object_35").collider2D.enabled = true;
				break;
			case "Spaghetti":
				GameObject.Find("Object_36").collider2D.enabled = true;
				break;
			case "Spoon":
				GameObject.Find("Object_37").collider2D.enabled = true;
				break;
			case "Toast":
				GameObject.Find("Object_38").collider2D.enabled = true;
				break;
			case "Toilet Paper":
				GameObject.Find("Object_39").collider2D.enabled = true;
				break;
			case "Towel":
				GameObject.Find("Object_40").collider2D.enabled = true;
				break;
			case "Watermelon":
				GameObject.Find("Object_41").collider2D.enabled = true;
				break;
			case "Yellow Ice Cream":
				GameObject.Find("Object_42").collider2D.enabled = true;
				break;
			default:
				break;
			}
			
			// Removing the entry after enabling it means the next call moves on to the next entry
			// instead of handing out the same one twice.
			hiddenObjectsDictionary.Remove(hiddenObjectsDictionary.First().Key);
		}
	}
	
	/// <summary>
	/// The first multiplier flag that is true wins, from 2x up to 6x; with none set, the points
	/// count once. For example, 10 points with combo4x adds 40.
	/// </summary>
	public void AddScore(int pointsPerObject)
	{
		if(combos.combo2x)
		{
			pointsSum += 2 * pointsPerObject;
		}
		else if(combos.combo3x)
		{
			pointsSum += 3 * pointsPerObject;
		}
		else if(combos.combo4x)
		{
			pointsSum += 4 * pointsPerObject;
		}
		else if(combos.combo5x)
		{
			pointsSum += 5 * pointsPerObject;
		}
		else if(combos.combo6x)
		{
			pointsSum += 6 * pointsPerObject;
		}
		else
		{
			pointsSum += 1 * pointsPerObject;
		}
		
		GeneralSettings.world2PointsSum = pointsSum;
	}
	
	/// <summary>
	/// Each correct find moves the combo one step: an empty bar gives 2x, and a partly drained bar
	/// moves 2x to 3x and so on up to 6x, which stays at 6x. Each step refills the bar to 1. A find
	/// made while the bar is still exactly full does not advance the combo. The sound and the idle
	/// reset happen on every call.
	/// </summary>
	public void FillCombo()
	{	
		
		if(numberOfHiddenObjects > 0)
		{
		
			if(combos.comboFull.fillAmount == 0)
			{
				combos.comboFull.fillAmount = 1f;
				combos.combo2x = true;
			}
			else if(combos.comboFull.fillAmount < 1f && combos.combo2x)
			{
				combos.comboFull.fillAmount = 1f;
				combos.combo2x = false;
				combos.combo3x = true;
			}
			else if(combos.comboFull.fillAmount < 1f && combos.combo3x)
			{
				combos.comboFull.fillAmount = 1f;
				combos.combo2x = combos.combo3x = false;
				combos.combo4x = true;
			}
			else if(combos.comboFull.fillAmount < 1f && combos.combo4x)
			{
				combos.comboFull.fillAmount = 1f;
				combos.combo2x = combos.combo3x = combos.combo4x = false;
				combos.combo5x = true;
			}

			else if(combos.comboFull.fillAmount < 1f && combos.combo5x)
			{
				combos.comboFull.fillAmount = 1f;
				combos.combo2x = combos.combo3x = combos.combo4x = combos.combo5x = false;
				combos.combo6x = true;
			}
			else if(combos.comboFull.fillAmount < 1f && combos.combo6x)
			{
				combos.comboFull.fillAmount = 1f;
				combos.combo2x = combos.combo3x = combos.combo4x = combos.combo5x = false;
				combos.combo6x = true;
			}

		}
				
		//Sound
		SoundManager.Instance.SoundCorrectPlay();
		
		//Hint inactivity
		hints.hintInactivityTime = 10f;
	}

	//to make combo deleting every time and not only when two combo - sometimes combos was before fourth level. so don't work properly.
	public void ComboByTime()
	{
		//Makes combo decreasing with time (3 seconds to zero)
		if(combos.combo2x)
		{
			combos.comboFull.fillAmount = combos.comboFull.fillAmount - (1f/3f)*Time.deltaTime;
			if(combos.comboFull.fillAmount <= 0)
			{
				combos.combo2x = combos.combo3x = combos.combo4x = combos.combo5x = combos.combo6x = false;
			}
		}
		else if(combos.combo3x)
		{
			
			combos.combo2x = false;
			
			combos.comboFull.fillAmount = combos.comboFull.fillAmount - (1f/3f)*Time.deltaTime;
			if(combos.comboFull.fillAmount <= 0)
			{
				combos.combo2x = combos.combo3x = combos.combo4x = combos.combo5x = combos.combo6x = false;
			}
		}
		else if(combos.combo4x)
		{
			combos.combo2x = combos.combo3x = false;
			
			combos.comboFull.fillAmount = combos.comboFull.fillAmount - (1f/3f)*Time.deltaTime;
			if(combos.comboFull.fillAmount <= 0)
			{
				combos.combo2x = combos.combo3x = combos.combo4x = combos.combo5x = combos.combo6x = false;
			}
		}
		else if(combos.combo5x)
		{
			combos.combo2x = combos.combo3x = combos.combo4x = false;
			
			combos.comboFull.fillAmount = combos.comboFull.fillAmount - (1f/3f)*Time.deltaTime;
			if(combos.comboFull.fillAmount <= 0)
			{
				combos.combo2x = combos.combo3x = combos.combo4x = combos.combo5x = combos.combo6x = false;
			}
		}
		else if(combos.combo6x)
		{
			combos.combo2x = combos.combo3x = combos.combo4x = combos.combo5x = false;
			
			combos.comboFull.fillAmount = combos.comboFull.fillAmount - (1f/3f)*Time.deltaTime;
			if(combos.comboFull.fillAmount <= 0)
			{
				combos.combo2x = combos.combo3x = combos.combo4x = combos.combo5x = combos.combo6x = false;
			}
		}
		else
		{
			combos.combo2x = combos.combo3x = combos.combo4x = combos.combo5x = false;
		}
	}
	
	/// <summary>
	/// Sets a 2-second window and places a pooled marker at the pointer's world position. If the
	/// pool returns nothing, the method exits before the sound, the combo reset, the hint reset and
	/// the count.
	/// </summary>
	public void WrongAnswer()
	{
		isWrongAnswer = true;

		timerForWrongAnswers = 2f;

		Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
		// The ray's origin is used as the pointer's point in the world. z is then set to 20 for
		// the marker.
		Vector3 mousePos = ray.origin;

		//Mouse and wrong answer respawn same
		GameObject wrongAnswerObject = WrongAnswerObjectPooler.instance.GetPooledObject();

		if(wrongAnswerObject == null)
		{
			return;
		}
		
		wrongAnswerObject.transform.position = new Vector3(mousePos.x, mousePos.y, 20);
		wrongAnswerObject.transform.rotation = transform.rotation;
		wrongAnswerObject.SetActive(true);
		
		SoundManager.Instance.SoundWrongPlay();
		
		//Resets numberOfWrongAnswers to zero when no wrong answers follow,
		//because number of wrong answers reset only when the object selected
		Invoke("NumberOfWrongAnswersReset", 3f);
		
		//Combo reset to zero
		ResetCombo();
		
		//if hint on - it turns off
		DisableHint();
		
		if(timerForWrongAnswers > 0)
		{
			// PauseGameOnFiveWrongAnswers reads this count.
			numberOfWrongAnswers++;
		}
		else
		{
			numberOfWrongAnswers = 0;
			timerForWrongAnswers = 0;
		}
	}
	
	//We need this to reset wrong answers
	public void ResetWrongAnswers()
	{
		if(numberOfWrongAnswers > 0)
		{
			numberOfWrongAnswers = 0;
			timerForWrongAnswers = 0;
			//when reset - wrong answers disappear
			GameObject[] allWrongAnswers = GameObject.FindGameObjectsWithTag("WrongAnswer");
			for(int i=0; i<allWrongAnswers.Length; i++)
			{
				allWrongAnswers[i].SetActive(false);
			}
		}
	}
	
	/// <summary>
	/// Called by name through Invoke in WrongAnswer, so renaming it breaks the delayed reset.
	/// </summary>
	public void NumberOfWrongAnswersReset()
	{
		numberOfWrongAnswers = 0;		
	}
	
	/// <summary>
	/// Five misses before a reset pause the game, then show the penalty menu over the pause menu.
	/// SendMessage("Start") runs the penalty script's Start method again. WaitForAnimation, started
	/// by PauseGame, still hides the game afterwards.
	/// </summary>
	public void PauseGameOnFiveWrongAnswers()
	{
		if(numberOfWrongAnswers >= 5)
		{
			PauseGame();
			menuManager.ShowMenu (menus.penaltyPauseMenu);
			scripts.penaltyPauseMenuScript.SendMessage("Start");
		}
	}
	
	public void ResetCombo()
	{
		combos.combo2x = combos.combo3x = combos.combo4x = combos.combo5x = combos.combo6x = false;
		combos.comboFull.fillAmount = 0;
	}
	
	#region Hint
	//Hint and Timer
	public void Hint()
	{
		if(!hints.hintOn)
		{
			if(GeneralSettings.coins >= GeneralSettings.coinsForHint)
			{
				GeneralSettings.coins = GeneralSettings.coins - GeneralSettings.coinsForHint;
				
				PlayerPrefs.SetInt("coins", GeneralSettings.coins);
				PlayerPrefs.Save ();
				
				hints.lostCoinsAnimator.Play(hints.lostCoinsState, -1, 0);
				
				HintTheObject();					
				
			}
			else
			{
				Debug.LogWarning("coins<: ");
				BuyCoins();
			}
		}
		
		//Combo reset to zero
		ResetCombo();
		
		//Sound
		SoundManager.Instance.SoundClickPlay();
	}
	
	/// <summary>
	/// Hints the object. Spawns particular object in particular place. 
	/// </summary>
	private void HintTheObject()
	{
		GameObject hiddenObjects = GameObject.Find("HiddenObjects");//For this we leave in particular game now hidden objects name as "HiddenObjects"
		
		if(hiddenObjects != null)
		{
			int numberOfHiddenObjects = hiddenObjects.transform.childCount;
			
			for(int i=0; i<numberOfHiddenObjects; i++)
			{
				if(hiddenObjects.transform.GetChild(i).collider2D.enabled)
				{
					GameObject hintObject = HintObjectPooler.instance.GetPooledObject();
					if(hintObject == null)
					{
						return;
					}
					
					hints.hintOn = true;
					
					hintObject.transform.position = new Vector3(hiddenObjects.transform.GetChild(i).transform.position.x, hiddenObjects.transform.GetChild(i).transform.position.y, 20);
					hintObject.transform.rotation = hiddenObjects.transform.GetChild(i).transform.rotation;
					
					hintObject.SetActive(true);
					
					if(hintObject.activeInHierarchy)
					{
						// The button is turned off only when the marker is actually active in the
						// hierarchy.
						DisableBtnHint();
					}
					
					//Break because we need to hint just one object at once
					break;
				}
			}
		}
		else//else show in console
		{
			Debug.LogWarning("hiddenObjects is null: " + hiddenObjects);
		}
	}
	
	//When combo or three wrong answers - hint off
	public void DisableHint()
	{
		hints.hintOn = false;
		
		//Reset time for disabling
		hints.hintDisableTime = 1.5f;
		//Reset inactivity time
		hints.hintInactivityTime = 10f;
				
		//hint off
		GameObject[] hintsArray = GameObject.FindGameObjectsWithTag("Hint");
		
		if(hintsArray != null)
		{
			for(int i = 0; i < hintsArray.Length; i++)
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
	
	/// <summary>
	/// Enables the button when a hint is affordable and leaves it unchanged otherwise.
	/// </summary>
	private void CheckCoinsForHint()
	{
		if(GeneralSettings.coins >= GeneralSettings.coinsForHint)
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
	#endregion Hint
	
	#region VideoAndBuyCoins
	/// <summary>
	/// Pauses for the coin-video menu: clears startGame, hides the active game, resets combo and
	/// hint, and switches to menu music. No coroutine is stopped here; the running timer ends at
	/// its next check. Only UnityException is caught and logged.
	/// </summary>
	private void BuyCoins()
	{
		try
		{
		
		menuManager.ShowMenu (menus.videoForCoinsMenu);
		
		Variables.startGame = false;
		Variables.pauseOn = true;
		
		//to resume first disabled game
		if(GeneralSettings.world2CurrentLevel == 0)
		{
			switch (GeneralSettings.world2GameNumberInLevel[0]) {
			case 1:
				if(games.game1.activeSelf)
				{
					games.game1.SetActive(false);
				}
				break;
			case 2:
				if(games.game2.activeSelf)
				{
					games.game2.SetActive(false);
				}
				break;
			case 3:
				if(games.game3.activeSelf)
				{
					games.game3.SetActive(false);
				}
				break;
			case 4:
				if(games.game4.activeSelf)
				{
					games.game4.SetActive(false);
				}
				break;
			case 5:
				if(games.game5.activeSelf)
				{
					games.game5.SetActive(false);
				}
				break;
			case 6:
				if(games.game6.activeSelf)
				{
					games.game6.SetActive(false);
				}
				break;
			}
		}
		else if(GeneralSettings.world2CurrentLevel == 1)
		{
			//for second level
			int gameNumber = GeneralSettings.world2GameNumberInLevel[1];
			
			switch (gameNumber) {
			case 1:
				if(games.gameTA.activeSelf)
				{
					games.gameTA.SetActive(false);
				}
				break;
			}
		}
		
		//Disable combo
		ResetCombo();
		
		//Disable hint
		DisableHint();
		
		//Music
		SoundManager.Instance.BackgroundMusicStop();
		SoundManager.Instance.BackgroundMenuMusicPlay();
		
		//Sound
		SoundManager.Instance.SoundClickPlay();
		}catch(UnityException ex)
		{
			Debug.LogError("ex.Message: " + ex.Message);
		}

	}
	
	/// <summary>
	/// Starts the ad video through BannerAndInterstital and resumes the round at once, the same way
	/// ResumeGame does.
	/// </summary>
	public void VideoForCoinsYes()
	{
		
		BannerAndInterstital.Instance.WatcUnityAdsVideoForCoins();
		
		//Resume game
		Variables.startGame = true;
		Variables.pauseOn = false;
		// Stops the timer loop still inside its one-second wait, for the same reason given in
		// ResumeGame.
		StopAllCoroutines ();
		
		//to resume first disabled game
		if(GeneralSettings.world2CurrentLevel == 0)
		{
			switch (GeneralSettings.world2GameNumberInLevel[0]) {
			case 1:
				if(!games.game1.activeSelf)
				{
					games.game1.SetActive(true);
				}
				break;
			case 2:
				if(!games.game2.activeSelf)
				{
					games.game2.SetActive(true);
				}
				break;
			case 3:
				if(!games.game3.activeSelf)
				{
					games.game3.SetActive(true);
				}
				break;
			case 4:
				if(!games.game4.activeSelf)
				{
					games.game4.SetActive(true);
				}
				break;
			case 5:
				if(!games.game5.activeSelf)
				{
					games.game5.SetActive(true);
				}
				break;
			case 6:
				if(!games.game6.activeSelf)
				{
					games.game6.SetActive(true);
				}
				break;
			}
			
			//FOR LEVEL SIX
			//Resume timer
			StartCoroutine(Playtimer());
		} else if (GeneralSettings.world2CurrentLevel == 1) {
			//for second level
			int gameNumber = GeneralSettings.world2GameNumberInLevel[1];
			
			switch (gameNumber) {
			case 1:
				if(!games.gameTA.activeSelf)
				{
					games.gameTA.SetActive(true);
				}
				break;
			}
			
			StartCoroutine(CountdownTimer()); 
		}
		
		//Music
		SoundManager.Instance.BackgroundMenuMusicStop();
		SoundManager.Instance.BackgroundMusicPlay();
		
		//Sound
		SoundManager.Instance.SoundClickPlay();
		
		//Sound
		SoundManager.Instance.SoundClickPlay();
		
		menuManager.ShowMenu (menus.gamePlayMenu);
	}
	
	/// <summary>
	/// Resumes the round without the video; it matches VideoForCoinsYes apart from the ad call.
	/// </summary>
	public void VideoForCoinsNo()
	{
		//Resume game
		Variables.startGame = true;
		Variables.pauseOn = false;
		StopAllCoroutines ();
		
		//to resume first disabled game
		if(GeneralSettings.world2CurrentLevel == 0)
		{
			switch (GeneralSettings.world2GameNumberInLevel[0]) {
			case 1:
				if(!games.game1.activeSelf)
				{
					games.game1.SetActive(true);
				}
				break;
			case 2:
				if(!games.game2.activeSelf)
				{
					games.game2.SetActive(true);
				}
				break;
			case 3:
				if(!games.game3.activeSelf)
				{
					games.game3.SetActive(true);
				}
				break;
			case 4:
				if(!games.game4.activeSelf)
				{
					games.game4.SetActive(true);
				}
				break;
			case 5:
				if(!games.game5.activeSelf)
				{
					games.game5.SetActive(true);
				}
				break;
			case 6:
				if(!games.game6.activeSelf)
				{
					games.game6.SetActive(true);
				}
				break;
			}
			
			//FOR LEVEL SIX
			//Resume timer
			StartCoroutine(Playtimer());
		} else if (GeneralSettings.world2CurrentLevel == 1) {
			//for second level
			int gameNumber = GeneralSettings.world2GameNumberInLevel[1];
			
			switch (gameNumber) {
			case 1:
				if(!games.gameTA.activeSelf)
				{
					games.gameTA.SetActive(true);
				}
				break;
			}
			
			StartCoroutine(CountdownTimer()); 
		}
		
		//Music
		SoundManager.Instance.BackgroundMenuMusicStop();
		SoundManager.Instance.BackgroundMusicPlay();
		
		//Sound
		SoundManager.Instance.SoundClickPlay();
		
		//Sound
		SoundManager.Instance.SoundClickPlay();
		
		menuManager.ShowMenu (menus.gamePlayMenu);
	}
	#endregion VideoAndBuyCoins
	
	/// <summary>
	/// Converts a screen point to a world point and casts a zero-length 2D ray, which hits a
	/// collider that contains that point. Disabled colliders are not hit, so only objects enabled
	/// by EnableCollider can be picked. It returns the hit object's name, or an empty string when
	/// nothing is hit.
	/// </summary>
	public string RaycastFunct2D(Vector3 v)
	{
		//Get object
		Vector2 rayPoint = Camera.main.ScreenToWorldPoint(v);
		RaycastHit2D hit = Physics2D.Raycast(rayPoint, Vector2.zero);
		
		if(hit.collider != null)
		{
			return hit.transform.name;
		}
		else
		{
			return string.Empty;
		}
	}

}
