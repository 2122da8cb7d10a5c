using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using System.Linq;

public class GameControllerZalnoVia : MonoBehaviour
{
	//scripts
	public ScriptsL10 scripts;

	public ItemsL10 items;
	public CombosL10 combos;
	public GamesL10 games;
	public MenusL10 menus;
	public HintL10 hints;
	public BingoL10 bingos;
	public MenuManager menuManager;
	
	private int playTime;
	private int minutes;
	private int seconds;
	public Text timeText;


	//items
	GameObject item1;
	GameObject item2;
	GameObject item3;
	GameObject item4;
	Text item1text;
	Text item2text;
	Text item3text;
	Text item4text;

	//sum
	[HideInInspector]
	public int pointsSum;
	//hidden timer
	[HideInInspector]
	public int numberOfHiddenObjects;
	[HideInInspector]
	public Dictionary<string, string> hiddenObjectsDictionary;
	//game timer
	[HideInInspector]
	public float startGameTime;

	
	[HideInInspector]
	public float timerForWrongAnswers;
	[HideInInspector]
	public bool isWrongAnswer;
	[HideInInspector]
	public int numberOfWrongAnswers;

	//inactivity timer
	#region
	//countdown timer in seconds
	int timeInt;
	public int TimeInt {
		get {
			return timeInt;
		}
		set {
			timeInt = value;
		}
	}
	#endregion
	
	#region
	void Awake ()
	{
		PlayerPrefs.SetInt ("world2Level", GeneralSettings.world2CurrentLevel);
		PlayerPrefs.SetInt ("world", GeneralSettings.currentWorld);
		PlayerPrefs.Save ();
		print ("game in level " + GeneralSettings.world2CurrentLevel + ": " + GeneralSettings.world2GameNumberInLevel [GeneralSettings.world2CurrentLevel]);
		
		// Delay before StartGame runs, in seconds. The gameplay menu and the clock only begin
		// after it.
		startGameTime = 1.25f;
		//sum
		pointsSum = numberOfHiddenObjects = 0;
		//items
		items.item1text.text = items.item2text.text = items.item3text.text = items.item4text.text = string.Empty;

		//wrong answers
		timerForWrongAnswers = 0;
		numberOfWrongAnswers = 0;

		//bingos
		bingos.bingoStateHash = Animator.StringToHash ("Base Layer.Bingo2Animation");

		// Countdown length in seconds for level 9. StartGame shows the same 30 on the first frame
		// as "00:30".
		timeInt = 30;

		//hints
		hints.hintDisableTime = 1.5f;
		// Seconds of idle time before the hint button animates. Every reset in this class uses the
		// same 10.
		hints.hintInactivityTime = 10;
		hints.lostCoinsState = Animator.StringToHash ("Base Layer.LoseCoins");
		hints.buyCoinsState = Animator.StringToHash ("Base Layer.BuyHints");

		//menus
		menuManager.disabledObjects = new GameObject[4];
		menuManager.disabledObjects [0] = menus.pauseMenu;
		menuManager.disabledObjects [1] = menus.highScoreMenu;
		menuManager.disabledObjects [2] = menus.penaltyPauseMenu;
		menuManager.disabledObjects [3] = menus.gamePlayMenu;
		
		//NOTE: we make sure that all needed menus are disabled.. game should start in main menu n normal state: 
		menuManager.DisableObject (menus.pauseMenu);
		menuManager.DisableObject (menus.highScoreMenu);
		menuManager.DisableObject (menus.penaltyPauseMenu);
		menuManager.DisableObject (menus.gamePlayMenu);
		//END


		//games
		games.game1.SetActive (false);
		games.game2.SetActive (false);
		games.game3.SetActive (false);
		games.game4.SetActive (false);
		games.game5.SetActive (false);
		games.game6.SetActive (false);
		games.gameTA.SetActive (false);
		//check if game is started on first level off new world
		if (GeneralSettings.world2CurrentLevel == 8) {
			switch (GeneralSettings.world2GameNumberInLevel [8]) {
			case 1:
				if (!games.game1.activeSelf) {
					games.game1.SetActive (true);
				}
				break;
			case 2:
				if (!games.game2.activeSelf) {
					games.game2.SetActive (true);
				} 
				break;
			case 3:
				if (!games.game3.activeSelf) {
					games.game3.SetActive (true);
				}      
				break;
			case 4:
				if (!games.game4.activeSelf) {
					games.game4.SetActive (true);
				}       
				break;
			case 5:
				if (!games.game5.activeSelf) {
					games.game5.SetActive (true);
				}                        
				break;
			case 6:
				if (!games.game6.activeSelf) {
					games.game6.SetActive (true);
				}      
				break;
			}
		} else if (GeneralSettings.world2CurrentLevel == 9) {
			switch (GeneralSettings.world2GameNumberInLevel [9]) {
			case 1:
				if (!games.gameTA.activeSelf) {
					games.gameTA.SetActive (true);
				}      
				break;
			}
		}
		//START GAME
		Invoke ("StartGame", startGameTime);
		//START GAME END

		CheckCoinsForHint ();
		
		SoundManager.Instance.BackgroundMenuMusicStop ();
		SoundManager.Instance.BackgroundMusicPlay ();
	}
	#endregion

	#region 
	/// <summary>
	/// Shows the gameplay menu, clears the combo and the clock, then starts the timer that fits the
	/// level. Level 8 counts up and level 9 counts down.
	/// </summary>
	void StartGame ()
	{
		//START GAME-PAUSE
		menuManager.ShowMenu (menus.gamePlayMenu);
		Variables.startGame = true;
		combos.comboFull.fillAmount = 0;
		combos.combo2x = combos.combo3x =
			combos.combo4x = combos.combo5x = combos.combo6x = false;
		playTime = 0;
		seconds = 0;
		minutes = 0;

		//check and start the apropriate timer
		if (GeneralSettings.world2CurrentLevel == 8) { 
			StartCoroutine (Playtimer ());

		} else if (GeneralSettings.world2CurrentLevel == 9) {
			timeText.text = string.Format ("{0:00}:{1:00}", minutes, 30);
			StartCoroutine (CountdownTimer ());
		}
		//START GAME-PAUSE END
	}
	#endregion

	/// <summary>
	/// Runs only while Variables.startGame is set, so pausing freezes the hint timers and the
	/// wrong-tap cursor timer.
	/// </summary>
	void Update ()
	{
		//START GAME
		if (Variables.startGame) {
			//hint btn inactivity animation
			HintBtnInactivity ();
			
			//disable hint after secs
			DisableHintAfterSeconds ();
			
			//wrong cursor position off on right/wrong answers
			if (isWrongAnswer) {
				// The wrong-tap marker state lasts the 2 seconds set in WrongAnswer.
				timerForWrongAnswers -= Time.deltaTime;
				if (timerForWrongAnswers <= 0) {
					isWrongAnswer = false;
				}
			}
		}
		//START GAME END
	}
	
	#region 
	/// <summary>
	/// Counts up once per second until startGame is cleared. Minutes wrap at 60, so 125 s shows
	/// "02:05" and 3 605 s shows "00:05".
	/// </summary>
	IEnumerator Playtimer ()
	{
		while (Variables.startGame) {
			yield return new WaitForSeconds (1.0f);
			playTime++;
			seconds = playTime % 60;
			minutes = (playTime / 60) % 60;
			timeText.text = string.Format ("{0:00}:{1:00}", minutes, seconds);
		}
	}
	#endregion

	#region 
	/// <summary>
	/// Counts timeInt down once per second. The clock sound plays on the ticks where timeInt is 5
	/// to 1 before it is decremented. Once timeInt reaches 0 the loop keeps running and plays the
	/// end sound every second until startGame is cleared.
	/// </summary>
	IEnumerator CountdownTimer ()
	{
		while (Variables.startGame) {
			yield return new WaitForSeconds (1.0f);
			if (timeInt > 0) {// sound
				if (timeInt <= 5 && timeInt > 0) {
					SoundManager.Instance.ClockPlay ();
				}
				timeInt--;
				// For example, timeInt 29 gives "00:29".
				seconds = timeInt % 60;
				minutes = (timeInt / 60) % 60;
				timeText.text = string.Format ("{0:00}:{1:00}", minutes, seconds);
			} else {
				timeText.text = string.Format ("{0:00}:{1:00}", minutes, timeInt);
				SoundManager.Instance.ClockPlayStop ();
				SoundManager.Instance.ClockEndPlay ();
			}
		}
	}
	#endregion
	
	#region 
	/// <summary>
	/// While the hint is off and affordable, the idle time runs down from 10. When it passes below
	/// 0, the button animates with a sound and the count restarts. If the hint is on or coins are
	/// short, it simply stays at 10.
	/// </summary>
	void HintBtnInactivity ()
	{
		if (hints.hintInactivityTime >= 0 && !hints.hintOn && GeneralSettings.coins >= GeneralSettings.coinsForHint) {
			hints.hintInactivityTime -= Time.deltaTime;
		} else if (!hints.hintOn && GeneralSettings.coins >= GeneralSettings.coinsForHint) {
			//add animation for this button
			hints.buttonHintAnimHolder.animation.Play ();
			//add sound for btn animation
			//only when this animation plays
			SoundManager.Instance.SoundHintInactivity ();
			//animation for this button END
			//reset timer
			hints.hintInactivityTime = 10;
		} else if (hints.hintOn || GeneralSettings.coins < GeneralSettings.coinsForHint) {
			//reset timer
			hints.hintInactivityTime = 10;
		}
	}
	#endregion
	
	#region
	/// <summary>
	/// Keeps a shown hint visible for hintDisableTime (1.5 s). Then it hides every object tagged
	/// "Hint" and restores both hint timers.
	/// </summary>
	void DisableHintAfterSeconds ()
	{
		if (hints.hintOn) {//hint is on
			hints.hintDisableTime -= Time.deltaTime;
			//deactivate hint if it make a cicle
			if (hints.hintDisableTime <= 0) {
				hints.hintOn = !hints.hintOn;
				//deactivating hintes for making a circle
				GameObject[] hintsArray = GameObject.FindGameObjectsWithTag ("Hint");
				for (int i = 0; i < hintsArray.Length; i++) {
					hintsArray [i].SetActive (false);
				}
				hints.hintInactivityTime = 10;
				//reset this var for the next hint
				hints.hintDisableTime = 1.5f;
				// Turns the button back on only if the coins still cover another hint.
				CheckCoinsForHint ();
			}	
		}
	}
	#endregion
	
	#region 
	/// <summary>
	/// Waits one frame at least, then until the first layer of the given animator finishes one pass
	/// (normalizedTime 1). Only after that does it hide the mini-game.
	/// </summary>
	public IEnumerator WaitForAnimation (Animator animator)
	{
		do {
			yield return null;
		} while(animator.GetCurrentAnimatorStateInfo (0).normalizedTime < 1f);
		
		games.gameTA.SetActive(false);
		switch (GeneralSettings.world2GameNumberInLevel[8]) {
		case 1:
			games.game1.SetActive (false);
			break;
		case 2:
			games.game2.SetActive (false);
			break;
		case 3:
			games.game3.SetActive (false);
			break;
		case 4:
			games.game4.SetActive (false);
			break;
		case 5:
			games.game5.SetActive (false);
			break;
		case 6:
			games.game6.SetActive (false);
			break;
		}
		
		// Stops every coroutine on this component, the running timer included. The resume paths
		// start a fresh timer.
		StopAllCoroutines ();
		ResetCombo ();
		DisableHint ();
		
		SoundManager.Instance.BackgroundMusicStop ();
		SoundManager.Instance.BackgroundMenuMusicPlay ();
		SoundManager.Instance.SoundClickPlay ();
	}
	#endregion
	
	#region 
	/// <summary>
	/// Clears startGame first, so the timer loops end at their next tick. The mini-game is hidden
	/// only after the pause menu animation finishes.
	/// </summary>
	public void PauseGame ()
	{
		menuManager.ShowMenu (menus.pauseMenu);
		Variables.startGame = false;
		Variables.pauseOn = true;
		
		
		StartCoroutine (WaitForAnimation (menus.pauseMenu.GetComponent<Animator> ()));
	}
	#endregion
	
	#region 
	/// <summary>
	/// Restarts the clock from the current playTime or timeInt, so the time shown carries on where
	/// it stopped.
	/// </summary>
	public void ResumeGame ()
	{
		//START GAME
		Variables.startGame = true;
		Variables.pauseOn = false;
		// A pause answered within a second leaves its timer and its pending WaitForAnimation
		// running: end them, so only the timer started below runs.
		StopAllCoroutines ();
		//start game object
		
		//check if game is started on first level off new world
		if (GeneralSettings.world2CurrentLevel == 8) {
			switch (GeneralSettings.world2GameNumberInLevel [8]) {
			case 1:
				if (!games.game1.activeSelf) {
					games.game1.SetActive (true);
				}
				break;
			case 2:
				if (!games.game2.activeSelf) {
					games.game2.SetActive (true);
				} 
				break;
			case 3:
				if (!games.game3.activeSelf) {
					games.game3.SetActive (true);
				}      
				break;
			case 4:
				if (!games.game4.activeSelf) {
					games.game4.SetActive (true);
				}       
				break;
			case 5:
				if (!games.game5.activeSelf) {
					games.game5.SetActive (true);
				}                        
				break;
			case 6:
				if (!games.game6.activeSelf) {
					games.game6.SetActive (true);
				}      
				break;
			}
			//only when this game is active
			StartCoroutine (Playtimer ());
		} else if (GeneralSettings.world2CurrentLevel == 9) {
			switch (GeneralSettings.world2GameNumberInLevel [9]) {
			case 1:
				if (!games.gameTA.activeSelf) {
					games.gameTA.SetActive (true);
				}      
				break;
			} 
			StartCoroutine (CountdownTimer ());
		}

		//END START GAME-RESUME
		
		//SOUNDS
		SoundManager.Instance.BackgroundMenuMusicStop ();
		SoundManager.Instance.BackgroundMusicPlay ();
		SoundManager.Instance.SoundClickPlay ();
		//SOUNDS END
		
		//START GAME
		//note: without this line nothing is happening in the game on resume 
		menuManager.ShowMenu (menus.gamePlayMenu);
	}
	#endregion
	
	#region
	//list of hidden objects list remove, disable objects function:
	//in that function we are making animation and after the animation we are checking for the next item in the list
	//REFERENCES: remove anim
	public void ChangeObjectInList (string key, string value)
	{
		// Matches by the displayed text, not by key. If two slots show the same text, only the
		// first slot is changed.
		if (items.item1text.text.Equals (value)) {
			SetAndRemoveText (items.item1text, items.item1AnimHolder);
		} else if (items.item2text.text.Equals (value)) {
			SetAndRemoveText (items.item2text, items.item2AnimHolder);
		} else if (items.item3text.text.Equals (value)) {
			SetAndRemoveText (items.item3text, items.item3AnimHolder);
		} else if (items.item4text.text.Equals (value)) {
			SetAndRemoveText (items.item4text, items.item4AnimHolder);
		}
	}
	#endregion
	
	#region
	//making animation and after the animation we are checking for the next item in the list
	//REFERENCES: remove anim
	void SetAndRemoveText (Text itemText, GameObject itemAnimationHolder)
	{
		//START CHANGE ONE ITEM IN LIST
		if (hiddenObjectsDictionary.Count > 0) {
			itemText.text = hiddenObjectsDictionary.First ().Value;
			//remove-animation
			itemAnimationHolder.animation.Play ("ItemsAnimation");
		} else {
			//empty list
			itemText.text = string.Empty;
			itemAnimationHolder.animation.Play ("ItemsDisapearAnimation");
		}
		//change-animation
		EnableCollider ();
		//END CHANGE ONE ITEM IN LIST
	}
	#endregion
	
	#region
	//object index- add new objects and enable the colliders
	public void EnableCollider ()
	{
		// Enables the collider of the first queued object, then removes that object from the
		// queue. A key missing from this list is still removed, but no collider is enabled. The
		// keys must match the dictionary values exactly, and the object names must exist in the
		// scene.
		if (hiddenObjectsDictionary.Count > 0) {
			switch (hiddenObjectsDictionary.First ().Key) {
			case "Baguette":
				GameObject.Find ("Object_1").collider2D.enabled = true;
				break;
			case "Banana":
				GameObject.Find ("Object_2").collider2D.enabled = true;
				break;
			case "Cookbook":
				GameObject.Find ("Object_3").collider2D.enabled = true;
				break;
			case "Carrots":
				GameObject.Find ("Object_4").collider2D.enabled = true;
				break;
			case "Cat":
				GameObject.Find ("Object_5").collider2D.enabled = true;
				break;
			case "Cauliflower":
				GameObject.Find ("Object_6").collider2D.enabled = true;
				break;
			case "Cheese":
				GameObject.Find ("Object_7").collider2D.enabled = true;
				break;
			case "Chinese Cabbage":
				GameObject.Find ("Object_8").collider2D.enabled = true;
				break;
			case "Clock":
				GameObject.Find ("Object_9").collider2D.enabled = true;
				break;
			case "Espresso":
				GameObject.Find ("Object_10").collider2D.enabled = true;
				break;
			case "Cutting Board":
				GameObject.Find ("Object_11").collider2D.enabled = true;
				break;
			case "Donut":
				GameObject.Find ("Object_12").collider2D.enabled = true;
				break;
			case "Eggplant":
				GameObject.Find ("Object_13").collider2D.enabled = true;
				break;
			case "Fan":
				GameObject.Find ("Object_14").collider2D.enabled = true;
				break;
			case "Fish":
				GameObject.Find ("Object_15").collider2D.enabled = true;
				break;
			case "Flower":
				GameObject.Find ("Object_16").collider2D.enabled = true;
				break;
			case "Frying Pan":
				GameObject.Find ("Object_17").collider2D.enabled = true;
				break;
			case "Garlic":
				GameObject.Find ("Object_18").collider2D.enabled = true;
				break;
			case "Yellow Ice Cream":
				GameObject.Find ("Object_19").collider2D.enabled = true;
				break;
			case "Jam Jar":
				GameObject.Find ("Object_20").collider2D.enabled = true;
				break;
			case "Juice":
				GameObject.Find ("Object_21").collider2D.enabled = true;
				break;
			case "Knife":
				GameObject.Find ("Object_22").collider2D.enabled = true;
				break;
			case "Corn":
				GameObject.Find ("Object_23").collider2D.enabled = true;
				break;
			case "Rainbow Lollipop":
				GameObject.Find ("Object_24").collider2D.enabled = true;
				break;
			case "Melon":
				GameObject.Find ("Object_25").collider2D.enabled = true;
				break;
			case "Mug":
				GameObject.Find ("Object_26").collider2D.enabled = true;
				break;
			case "Onion":
				GameObject.Find ("Object_27").collider2D.enabled = true;
				break;
			case "Orange":
				GameObject.Find ("Object_28").collider2D.enabled = true;
				break;
			case "Peach":
				GameObject.Find ("Object_29").collider2D.enabled = true;
				break;
			case "Plates":
				GameObject.Find ("Object_30").collider2D.enabled = true;
				break;
			case "Radio":
				GameObject.Find ("Object_31").collider2D.enabled = true;
				break;
			case "Red Cabbage":
				GameObject.Find ("Object_32").collider2D.enabled = true;
				break;
			case "Rolling Pin":
				GameObject.Find ("Object_33").collider2D.enabled = true;
				break;
			case "Salt and Pepper":
				GameObject.Find ("Object_34").collider2D.enabled = true;
				break;
			case "Scissors":
				GameObject.Find ("Object_35").collider2D.enabled = true;
				break;
			case "Slipper":
				GameObject.Find ("Object_36").collider2D.enabled = true;
				break;
			case "Spice Jars":
				GameObject.Find ("Object_37").collider2D.enabled = true;
				break;
			case "Spilled Wine":
				GameObject.Find ("Object_38").collider2D.enabled = true;
				break;
			case "Sunglasses":
				GameObject.Find ("Object_39").collider2D.enabled = true;
				break;
			case "Tomato":
				GameObject.Find ("Object_40").collider2D.enabled = true;
				break;
			case "Turkey":
				GameObject.Find ("Object_41").collider2D.enabled = true;
				break;
			case "Wine Bottles":
				GameObject.Find ("Object_42").collider2D.enabled = true;
				break;
			case "Wine Glass":
				GameObject.Find ("Object_43").collider2D.enabled = true;
				break;
			}
			hiddenObjectsDictionary.Remove (hiddenObjectsDictionary.First ().Key);
		}
	}		
	#endregion
	
	#region
	//function for diferent points - diferent combos
	public void AddScore (int pointsPerObject)
	{
		// Only the first true flag counts, so the flags are meant to be exclusive. For example, 10
		// points at 3x adds 30.
		if (combos.combo2x) {
			pointsSum += 2 * pointsPerObject;
		} else if (combos.combo3x) {
			pointsSum += 3 * pointsPerObject;
		} else if (combos.combo4x) {
			pointsSum += 4 * pointsPerObject;
		} else if (combos.combo5x) {
			pointsSum += 5 * pointsPerObject;
		} else if (combos.combo6x) {
			pointsSum += 6 * pointsPerObject;
		} else {
			pointsSum += 1 * pointsPerObject;
		}
		
		//save this game result at the end of the game
		GeneralSettings.world2PointsSum = pointsSum;
	}
	#endregion

	#region
	/// <summary>
	/// Each find refills the bar. The first find sets 2x. Each later find steps up one multiplier
	/// only if the bar has drained below 1 since then; at 6x it stays at 6x. A find made before any
	/// drain leaves the multiplier unchanged. Nothing changes while numberOfHiddenObjects is 0.
	/// </summary>
	public void FillCombo ()
	{
		//combos 
		//note: fill the combo slider
		//and ones it is filled activate the next combo type
		if (numberOfHiddenObjects > 0) {
			if (combos.comboFull.fillAmount == 0) {
				combos.comboFull.fillAmount = 1;
				combos.combo2x = true;
			} else if (combos.comboFull.fillAmount < 1 && combos.combo2x) {
				combos.comboFull.fillAmount = 1;
				combos.combo2x = false;
				combos.combo3x = true;
			} else if (combos.comboFull.fillAmount < 1 && combos.combo3x) {
				combos.comboFull.fillAmount = 1;
				combos.combo2x = combos.combo3x = false;
				combos.combo4x = true;
			} else if (combos.comboFull.fillAmount < 1 && combos.combo4x) {
				combos.comboFull.fillAmount = 1;
				combos.combo2x = combos.combo3x = combos.combo4x = false;
				combos.combo5x = true;
			} else if (combos.comboFull.fillAmount < 1 && combos.combo5x) {
				combos.comboFull.fillAmount = 1;
				combos.combo2x = combos.combo3x = combos.combo4x = combos.combo5x = false;
				combos.combo6x = true;
			} else if (combos.comboFull.fillAmount < 1 && combos.combo6x) {
				combos.comboFull.fillAmount = 1;
				combos.combo2x = combos.combo3x = combos.combo4x = combos.combo5x = false;
				combos.combo6x = true;
			}
		}
		//sound for correct answers
		SoundManager.Instance.SoundCorrectPlay ();
		//resetting inactivity timer with hints
		hints.hintInactivityTime = 10;
		
	}
	#endregion

	#region
	//fill by time - depletes by time
	public void ComboByTime ()
	{
		//one combo goes down to the other
		if (combos.combo2x) {
			// Drains a third of the bar per second, so a full bar lasts 3 seconds. When it runs
			// out, every multiplier is cleared.
			combos.comboFull.fillAmount -= 0.33333334f * Time.deltaTime;
			//this is when no combo is activated
			if (combos.comboFull.fillAmount <= 0) {
				combos.combo2x = combos.combo3x = combos.combo4x = combos.combo5x = combos.combo6x = false;
			}
		} else if (combos.combo3x) {
			combos.combo2x = false;
			combos.comboFull.fillAmount -= 0.33333334f * Time.deltaTime;
			//this is when no combo is activated
			if (combos.comboFull.fillAmount <= 0) {
				combos.combo2x = combos.combo3x = combos.combo4x = combos.combo5x = combos.combo6x = false;
			}
		} else if (combos.combo4x) {
			combos.combo2x = combos.combo3x = false;
			combos.comboFull.fillAmount -= 0.33333334f * Time.deltaTime;
			//this is when no combo is activated
			if (combos.comboFull.fillAmount <= 0) {
				combos.combo2x = combos.combo3x = combos.combo4x = combos.combo5x = combos.combo6x = false;
			}
		} else if (combos.combo5x) {
			combos.combo2x = combos.combo3x = combos.combo4x = false;
			combos.comboFull.fillAmount -= 0.33333334f * Time.deltaTime;
			//this is when no combo is activated
			if (combos.comboFull.fillAmount <= 0) {
				combos.combo2x = combos.combo3x = combos.combo4x = combos.combo5x = combos.combo6x = false;
			}
		} else if (combos.combo6x) {
			combos.combo2x = combos.combo3x = combos.combo4x = combos.combo5x = false;
			combos.comboFull.fillAmount -= 0.33333334f * Time.deltaTime;
			//this is when no combo is activated
			if (combos.comboFull.fillAmount <= 0) {
				combos.combo2x = combos.combo3x = combos.combo4x = combos.combo5x = combos.combo6x = false;
			}
		} else {
			combos.combo2x = combos.combo3x = combos.combo4x = combos.combo5x = false;
		}
	}
	#endregion
	
	#region 
	public void WrongAnswer ()
	{
		isWrongAnswer = true;
		// Shows the wrong-tap state for 2 seconds. Update counts it down.
		timerForWrongAnswers = 2;
		
		Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
		Vector3 origin = ray.origin;
		GameObject wrong = WrongAnswerObjectPooler.instance.GetPooledObject ();
		//here we are checking if the game is still runing or not 
		//because the wrong answer in the latest objects are comming after the level is over
		if (wrong == null) {
			return;
		} else {
			// z of 20 places the marker at a fixed depth, away from the camera's own z.
			wrong.transform.position = new Vector3 (origin.x, origin.y, 20);
			wrong.transform.rotation = transform.rotation;
			wrong.SetActive (true);
		}
		//play wrong answer sound
		SoundManager.Instance.SoundWrongPlay ();
		//END WRONG ANSWER FUNCTIONALITY
		
		//reset the wrong answers counter after a delay
		Invoke ("NumberOfWrongAnswersReset", 3f);
		
		//REFERENCES: combo part1
		//wrong answer deactivates combo
		ResetCombo ();
		//REFERENCES: combo part1-END
		
		//REFERENCES: hint part4
		//wrong answers deactivate button hint
		DisableHint ();
		//REFERENCES: hint part4-END
		
		//UPDATE: adding multiple wrongAnswer
		if (timerForWrongAnswers > 0) {
			numberOfWrongAnswers++;
		} else {
			numberOfWrongAnswers = 0;
			timerForWrongAnswers = 0;
		}
	}
	#endregion
	
	#region
	//UPDATE: adding multiple wrongAnswer
	public void ResetWrongAnswers ()
	{
		if (numberOfWrongAnswers > 0) {
			numberOfWrongAnswers = 0;
			timerForWrongAnswers = 0;
			//deactivate every WrongAnswer object
			GameObject[] wrongAnswersArray = GameObject.FindGameObjectsWithTag ("WrongAnswer");
			for (int i = 0; i < wrongAnswersArray.Length; i++) {
				wrongAnswersArray [i].SetActive (false);
			}
		}
	}
	#endregion

	#region
	public void NumberOfWrongAnswersReset ()
	{
		//this number is reseted every 3 seconds
		numberOfWrongAnswers = 0;
	}
	#endregion
	
	#region
	//Check for pause and start game on penalty
	//pause
	public void PauseGameOnFiveWrongAnswers ()
	{
		// Five or more counted wrong taps bring up the penalty pause on top of the normal pause.
		if (numberOfWrongAnswers >= 5) {
			PauseGame ();
			menuManager.ShowMenu (menus.penaltyPauseMenu);
			// Sent by name, so the target must keep a method called Start.
			scripts.penaltyPauseMenuScript.SendMessage ("Start");
		}
	}
	#endregion
	
	#region 
	public void ResetCombo ()
	{
		combos.combo2x = combos.combo3x = combos.combo4x = combos.combo5x = combos.combo6x = false;
		combos.comboFull.fillAmount = 0;
	}
	#endregion

	#region 
	public void Hint ()
	{
		// The combo is reset and the click sound plays even when no hint is given.
		if (!hints.hintOn) {//button can't be pressed if hint is on
			
			if (GeneralSettings.coins >= GeneralSettings.coinsForHint) {
				// Saved at once, so the spent coins stay spent even if the level is left.
				GeneralSettings.coins -= GeneralSettings.coinsForHint;
				PlayerPrefs.SetInt ("coins", GeneralSettings.coins);
				PlayerPrefs.Save ();
				//lose coins animation
				hints.lostCoinsAnimator.Play (hints.lostCoinsState, -1, 0);
				
				HintTheObject ();
			} else {
				Debug.LogWarning ("coins<: ");
				BuyCoins ();
			}
		}
		//reseting the combo on hint
		ResetCombo ();

		SoundManager.Instance.SoundClickPlay ();
	}
	#endregion
	
	#region 
	//object pooling for hint object
	//REFERENCES: hint part3
	void HintTheObject ()
	{
		// A scene object named "HiddenObjects" must exist. Its children with enabled colliders are
		// the objects still in play.
		GameObject hiddenObjects = GameObject.Find ("HiddenObjects");
		if (hiddenObjects != null) { // this func will hint only if a game is on
			
			for (int i = 0, l = hiddenObjects.transform.childCount; i < l; i++) {
				//hint only the first enabled collider 
				if (hiddenObjects.transform.GetChild (i).collider2D.enabled) {
					GameObject hint = HintObjectPooler.instance.GetPooledObject ();
					// If the pool is empty, hintOn stays false and the button stays usable.
					if (hint == null) {
						return;
					}
					hints.hintOn = true;
					
					// The hint goes on the first enabled child in hierarchy order, at z 20.
					hint.transform.position = new Vector3 (hiddenObjects.transform.GetChild (i).transform.position.x, hiddenObjects.transform.GetChild (i).transform.position.y, 20);
					hint.transform.rotation = hiddenObjects.transform.GetChild (i).transform.rotation;
					hint.SetActive (true);
					//button deactivate
					if (hint.activeInHierarchy) {
						DisableBtnHint ();
					}
					break;
				}
			}
		} else {
			Debug.LogWarning ("hiddenObjects is null: " + hiddenObjects);
		}
	}
	#endregion
	
	#region
	//this func will remove the hint and deactivate it from the pool and reset hint animation and disable variables
	//REFERENCES: hint part5
	public void DisableHint ()
	{
		// Clears hint state and restores both timers to their start values, then enables the
		// button whatever the coin count.
		hints.hintOn = false;
		hints.hintDisableTime = 1.5f;
		hints.hintInactivityTime = 10;
		GameObject[] hintsArray = GameObject.FindGameObjectsWithTag ("Hint");
		if (hintsArray != null) {
			//deactivating hint active ones
			for (int i = 0; i < hintsArray.Length; i++) {
				hintsArray [i].SetActive (false);
			}
			//button activate
			EnableBtnHint ();
		} else {
			Debug.LogWarning ("hintsArray is null: " + hintsArray);
		}
	}
	#endregion
	
	#region 
	//checking if player has enough coins for a hint
	void CheckCoinsForHint ()
	{
		if (GeneralSettings.coins >= GeneralSettings.coinsForHint) {
			//button acivated
			EnableBtnHint ();
		}
	}
	#endregion
	
	#region
	void EnableBtnHint ()
	{
		hints.btnHint.interactable = true;
	}
	#endregion
	
	#region
	void DisableBtnHint ()
	{
		hints.btnHint.interactable = false;
	}
	#endregion
	
	#region 
	/// <summary>
	/// Pauses the level the same way as PauseGame, but without waiting for an animation and without
	/// stopping the coroutines. The running timer ends because startGame is cleared.
	/// </summary>
	void BuyCoins ()
	{
		//pause game and show video for coins menu
		try {
			menuManager.ShowMenu (menus.videoForCoinsMenu);
			Variables.startGame = false;
			Variables.pauseOn = true;
			//stop game object | pause
			//check if game is stoped on first level off new world
			if (GeneralSettings.world2CurrentLevel == 8) {
				switch (GeneralSettings.world2GameNumberInLevel [8]) {
				case 1:
					if (games.game1.activeSelf) {
						games.game1.SetActive (false);
					} 
					break;
				case 2:
					if (games.game2.activeSelf) {
						games.game2.SetActive (false);
					}
					break;
				case 3:
					if (games.game3.activeSelf) {
						games.game3.SetActive (false);
					}
					break;
				case 4:
					if (games.game4.activeSelf) {
						games.game4.SetActive (false);
					}
					break;
				case 5:
					if (games.game5.activeSelf) {
						games.game5.SetActive (false);
					}
					break;
				case 6:
					if (games.game6.activeSelf) {
						games.game6.SetActive (false);
					}
					break;
				}
			} else if (GeneralSettings.world2CurrentLevel == 9) {
				switch (GeneralSettings.world2GameNumberInLevel [9]) {
				case 1:
					if (games.gameTA.activeSelf) {
						games.gameTA.SetActive (false);
					}
					break;
				}
			}
			ResetCombo ();
			DisableHint ();
			//sound
			SoundManager.Instance.BackgroundMusicStop ();
			SoundManager.Instance.BackgroundMenuMusicPlay ();
			SoundManager.Instance.SoundClickPlay ();
		} catch (UnityException ex) {
			Debug.LogError ("ex.Message: " + ex.Message);
		}	
	}
	#endregion
	
	#region 
	/// <summary>
	/// Play resumes right after the video call returns. The coins come from the
	/// BannerAndInterstital side, not from here.
	/// </summary>
	public void VideoForCoinsYes ()
	{
		BannerAndInterstital.Instance.WatcUnityAdsVideoForCoins ();
		Variables.startGame = true;
		Variables.pauseOn = false;
		StopAllCoroutines ();
		//start game object
		//check if game is started on first level off new world
		if (GeneralSettings.world2CurrentLevel == 8) {
			switch (GeneralSettings.world2GameNumberInLevel [8]) {
			case 1:
				if (!games.game1.activeSelf) {
					games.game1.SetActive (true);
				}
				break;
			case 2:
				if (!games.game2.activeSelf) {
					games.game2.SetActive (true);
				} 
				break;
			case 3:
				if (!games.game3.activeSelf) {
					games.game3.SetActive (true);
				}      
				break;
			case 4:
				if (!games.game4.activeSelf) {
					games.game4.SetActive (true);
				}       
				break;
			case 5:
				if (!games.game5.activeSelf) {
					games.game5.SetActive (true);
				}                        
				break;
			case 6:
				if (!games.game6.activeSelf) {
					games.game6.SetActive (true);
				}      
				break;
			}
			StartCoroutine (Playtimer ());
		} else if (GeneralSettings.world2CurrentLevel == 9) {
			switch (GeneralSettings.world2GameNumberInLevel [9]) {
			case 1:
				if (!games.gameTA.activeSelf) {
					games.gameTA.SetActive (true);
				}      
				break;
			}
			StartCoroutine (CountdownTimer ());
		}
		//SOUNDS
		SoundManager.Instance.BackgroundMenuMusicStop ();
		SoundManager.Instance.BackgroundMusicPlay ();
		SoundManager.Instance.SoundClickPlay ();
		SoundManager.Instance.SoundClickPlay ();
		//SOUNDS END
		
		//START GAME
		//note: without this line nothing is happening in the game on resume 
		menuManager.ShowMenu (menus.gamePlayMenu);
	}
	#endregion
	
	#region 
	/// <summary>
	/// Resumes exactly as VideoForCoinsYes does, but without the video.
	/// </summary>
	public void VideoForCoinsNo ()
	{
		//start game object
		//check if game is started on first level off new world
		Variables.startGame = true;
		Variables.pauseOn = false;
		StopAllCoroutines ();
		if (GeneralSettings.world2CurrentLevel == 8) {
			switch (GeneralSettings.world2GameNumberInLevel [8]) {
			case 1:
				if (!games.game1.activeSelf) {
					games.game1.SetActive (true);
				}
				break;
			case 2:
				if (!games.game2.activeSelf) {
					games.game2.SetActive (true);
				} 
				break;
			case 3:
				if (!games.game3.activeSelf) {
					games.game3.SetActive (true);
				}      
				break;
			case 4:
				if (!games.game4.activeSelf) {
					games.game4.SetActive (true);
				}       
				break;
			case 5:
				if (!games.game5.activeSelf) {
					games.game5.SetActive (true);
				}                        
				break;
			case 6:
				if (!games.game6.activeSelf) {
					games.game6.SetActive (true);
				}      
				break;
			}
			StartCoroutine (Playtimer ());
		} else if (GeneralSettings.world2CurrentLevel == 9) {
				switch (GeneralSettings.world2GameNumberInLevel [9]) {
			case 1:
				if (!games.gameTA.activeSelf) {
					games.gameTA.SetActive (true);
				}      
				break;
			}
			StartCoroutine (CountdownTimer ());
		}
		
		//SOUNDS
		SoundManager.Instance.BackgroundMenuMusicStop ();
		SoundManager.Instance.BackgroundMusicPlay ();
		SoundManager.Instance.SoundClickPlay ();
		SoundManager.Instance.SoundClickPlay ();
		//SOUNDS END
		
		//START GAME
		//note: without this line nothing is happening in the game on resume 
		menuManager.ShowMenu (menus.gamePlayMenu);
	}
	#endregion
	
	#region
	/// <summary>
	/// A zero-direction ray tests only the point under the screen position. The method returns the
	/// name of the hit object, or an empty string when nothing is there.
	/// </summary>
	public string RaycastFunct2D (Vector3 v)
	{
		Vector2 pos = Camera.main.ScreenToWorldPoint (v);
		RaycastHit2D hit = Physics2D.Raycast (pos, Vector2.zero);
        if (hit.collider != null)
        {
			
			return hit.transform.name;

		} else {
			return string.Empty;
		}
	}
	#endregion
}
