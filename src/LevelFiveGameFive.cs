/*
 * Runs the fifth hidden-object game of level five. Start gives twelve scene objects their
 * translated words and schedules StartGame after the controller's start delay. StartGame acts only
 * when the level-five game number is 5: it fills the controller's name-to-word dictionary,
 * shuffles it and shows four of its words on the answer items. While the shared
 * Variables.startGame flag is set, Update handles clicks, checks for a win and lets the controller
 * pause the game after wrong answers. Finding all twelve objects advances the game number, adds
 * coins and points, and saves them before the high score menu opens.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

public class LevelFiveGameFive : MonoBehaviour {
	public GameControllerLevelFive gameController;
	//Array with hint objects in this game. Drag the hint objects from the Hierarchy here
	public GameObject[] hiddenObjectsInThisGame;
	/// <summary>
	/// Keys of the shuffled dictionary in its enumeration order; the first four choose the words
	/// shown on the answer items.
	/// </summary>
	List<string> keys;
	string clickedOn;
	/// <summary>
	/// Name and word of the object found most recently, read back from its HiddenObject component
	/// and passed to the controller.
	/// </summary>
	string key, value;
	string test;
	int pointsPerObject;
	/// <summary>
	/// Refilled on every SetBingo call to test whether the bingo animator is already in the bingo
	/// state.
	/// </summary>
	AnimatorStateInfo stateInfo;

	void Start () {
		clickedOn = key = value = string.Empty;
		
		pointsPerObject = 10000;
		
		//level 5 game 5
		hiddenObjectsInThisGame[0].GetComponent<HiddenObject>().translatedWord = LanguageManager.necktie;
		// Each slot gets its word by position, so reordering hiddenObjectsInThisGame in the
		// Inspector pairs objects with different words; an array shorter than twelve throws here.
		hiddenObjectsInThisGame[1].GetComponent<HiddenObject>().translatedWord = LanguageManager.mushroom;
		hiddenObjectsInThisGame[2].GetComponent<HiddenObject>().translatedWord = LanguageManager.moon;
		hiddenObjectsInThisGame[3].GetComponent<HiddenObject>().translatedWord = LanguageManager.milkshake;
		hiddenObjectsInThisGame[4].GetComponent<HiddenObject>().translatedWord = LanguageManager.mascara;
		hiddenObjectsInThisGame[5].GetComponent<HiddenObject>().translatedWord = LanguageManager.lollipop;
		hiddenObjectsInThisGame[6].GetComponent<HiddenObject>().translatedWord = LanguageManager.lipstick;
		hiddenObjectsInThisGame[7].GetComponent<HiddenObject>().translatedWord = LanguageManager.lion;
		hiddenObjectsInThisGame[8].GetComponent<HiddenObject>().translatedWord = LanguageManager.lamp;
		hiddenObjectsInThisGame[9].GetComponent<HiddenObject>().translatedWord = LanguageManager.kiwi;
		hiddenObjectsInThisGame[10].GetComponent<HiddenObject>().translatedWord = LanguageManager.axe;
		hiddenObjectsInThisGame[11].GetComponent<HiddenObject>().translatedWord = LanguageManager.apple;
		
		//starting game must be after all levels and games are set
		Invoke("StartGame", gameController.startGameTime);
	}
	
	/// <summary>
	/// Invoked once from Start after gameController.startGameTime seconds; the guard lets it change
	/// the controller only when the level-five game number is 5, otherwise it does nothing.
	/// </summary>
	void StartGame()
	{
		if(GeneralSettings.gameNumberInLevel[(int)Levels.fiveLevel] == 5)
		{
		// Static flag read by Update; setting it here starts click handling and win checks on
		// every frame.
		Variables.startGame = true;
		//disable colliders on every hidden object
		for(int i = 0; i < hiddenObjectsInThisGame.Length; i++)
		{
			hiddenObjectsInThisGame[i].collider2D.enabled = false;
		}
		//Create dictionary with correct hidden objects and words in it
		gameController.hiddenObjectsDictionary = new Dictionary<string, string>(hiddenObjectsInThisGame.Length);
		for(int i = 0; i < hiddenObjectsInThisGame.Length; i++)
		{
			gameController.hiddenObjectsDictionary.Add(hiddenObjectsInThisGame[i].GetComponent<HiddenObject>().hiddenObjectName, hiddenObjectsInThisGame[i].GetComponent<HiddenObject>().translatedWord);
		}
		//Shuffle list for generating answer words
		gameController.hiddenObjectsDictionary = Randomness.ShuffleStringsDictionary(gameController.hiddenObjectsDictionary);
		// Keys are copied after the shuffle so they can be indexed; with fewer than four entries,
		// keys[3] throws.
		keys = new List<string>(gameController.hiddenObjectsDictionary.Keys);
		//Set the 4 answer words for the player to choose from in this game for a number of hidden objects
		gameController.items.item1text.text = gameController.hiddenObjectsDictionary[keys[0]];
		gameController.items.item2text.text = gameController.hiddenObjectsDictionary[keys[1]];
		gameController.items.item3text.text = gameController.hiddenObjectsDictionary[keys[2]];
		gameController.items.item4text.text = gameController.hiddenObjectsDictionary[keys[3]];
		
		//enable colliders on buttons for answers
		for(int i = 0; i < 4; i++)
		{
			gameController.EnableCollider();
		}
		}
	}

	/// <summary>
	/// Order matters: a find in FindHiddenObjects raises numberOfHiddenObjects before Win reads it,
	/// so the twelfth find is detected in the same frame.
	/// </summary>
	void Update () 
	{
		if(Variables.startGame)
		{
		FindHiddenObjects();
		Win();
		gameController.PauseGameOnFiveWrongAnswers();
		}
	}
	void Win()
	{
		// Twelve matches the twelve words set in Start, and the count grows by one per object
		// found in FindHiddenObjects.
		if(GeneralSettings.gameNumberInLevel[(int)Levels.fiveLevel] == 5 && gameController.numberOfHiddenObjects == 12 )
		{
			// Clearing the flag stops Update from calling this again, and raising the game number
			// from 5 to 6 makes every guard in this script fail afterwards.
			Variables.startGame = false;
			Invoke("CallFinishLevelHolder", 1.1f);
			GeneralSettings.gameNumberInLevel[(int)Levels.fiveLevel]++;
			GeneralSettings.coins += GeneralSettings.coinsAddedOnEndOfLevel;
			GeneralSettings.points[(int)Levels.fiveLevel]+= gameController.pointsSum;
			// Stores the new game number, coin total and level points; PlayerPrefs.Save then
			// writes them to disk right away instead of at application quit.
			PlayerPrefs.SetInt("levelFiveGameNumber", GeneralSettings.gameNumberInLevel[(int)Levels.fiveLevel]);
			PlayerPrefs.SetInt("coins", GeneralSettings.coins);
			PlayerPrefs.SetInt("pointsInLevelFive", GeneralSettings.points[(int)Levels.fiveLevel]);			
			PlayerPrefs.Save();
		}
	}
	/// <summary>
	/// Runs once, 1.1 seconds after a win: it clears the combo, opens the high score menu and asks
	/// the high score script to run FinishHolderInHighScoreMenu; DontRequireReceiver stops Unity
	/// from logging an error when no method handles that message.
	/// </summary>
	void CallFinishLevelHolder()
	{
		gameController.ResetCombo();
		gameController.menuManager.ShowMenu(gameController.menus.highScoreMenu);
		gameController.scripts.highScoreScript.SendMessage("FinishHolderInHighScoreMenu", SendMessageOptions.DontRequireReceiver);
	}
	/// <summary>
	/// Handles a left-button press made this frame; the name from the controller's 2D raycast
	/// decides the outcome: Background counts as a wrong answer, Buttons is ignored, and any other
	/// name is treated as a hidden object in the scene.
	/// </summary>
	void FindHiddenObjects()
	{
		if(GeneralSettings.gameNumberInLevel[(int)Levels.fiveLevel] == 5)
		{
			if(Input.GetMouseButtonDown(0))
			{
				clickedOn = gameController.RaycastFunct2D(Input.mousePosition);
				string test = gameController.RaycastFunct2D(Input.mousePosition);
				// Both raycasts use the same mouse position, and the click is handled only when
				// they return the same name.
				if(clickedOn.Equals(test))
				{
				if(test.Equals("Background"))
				{
					gameController.WrongAnswer();
					// Returning here also skips ComboByTime for this frame.
					return;
				}
				
				if(test.Equals("Buttons"))
				{
					// Clicks on the answer buttons are left to other code; returning skips
					// ComboByTime for this frame as well.
					return;
				}
				// The raycast name doubles as a scene path: GameObject.Find looks for the child
				// AnimationHolder under that object and plays its legacy Animation component.
				GameObject.Find(test + "/AnimationHolder").animation.Play();
				SetBingo(test);
				// Turning off the found object's collider means a 2D raycast no longer hits it, so
				// it cannot be scored twice.
				GameObject.Find(test).collider2D.enabled = false;
				gameController.numberOfHiddenObjects++;
				gameController.AddScore(pointsPerObject);
				// Name and word come from the object's own HiddenObject component, not from the
				// raycast string, and go to ChangeObjectInList before the combo, wrong-answer
				// count and hint are updated.
				key = GameObject.Find(test).GetComponent<HiddenObject>().hiddenObjectName;
				value = GameObject.Find(test).GetComponent<HiddenObject>().translatedWord;
				gameController.ChangeObjectInList(key, value);
				gameController.FillCombo();
				gameController.ResetWrongAnswers();
				gameController.DisableHint();
				}
			}
			// Called on every frame the game number matches, with or without a click, except on
			// frames that returned early above.
			gameController.ComboByTime();
		}
	}	
	/// <summary>
	/// Moves the bingo effect onto the found object, restarts its animation and labels it with the
	/// current combo multiplier.
	/// </summary>
	void SetBingo(string result)
	{
		stateInfo = gameController.bingos.bingoAnimator.GetCurrentAnimatorStateInfo(0);
		// When the bingo state is already running, the call with normalized time 0 rewinds it, so
		// a quick second find replays the effect from its start.
		if(stateInfo.nameHash == gameController.bingos.bingoStateHash)
		{
			gameController.bingos.bingoAnimator.Play(gameController.bingos.bingoStateHash, -1, 0f);
		}
		gameController.bingos.bingoAnimator.Play(gameController.bingos.bingoStateHash);
		gameController.bingos.bingo.transform.position = 
			GameObject.Find(result).transform.position;
		
		// The flags are tested from 2x upward and the first true one wins: with combo3x and
		// combo5x both set the label reads X3, and with none set it reads X1.
		if(gameController.combos.combo2x)
		{
			gameController.bingos.bingoMultiplierText.text = "X2";
		}
		else if(gameController.combos.combo3x)
		{
			gameController.bingos.bingoMultiplierText.text = "X3";
		}
		else if(gameController.combos.combo4x)
		{
			gameController.bingos.bingoMultiplierText.text = "X4";
		}
		else if(gameController.combos.combo5x)
		{
			gameController.bingos.bingoMultiplierText.text = "X5";
		}
		else if(gameController.combos.combo6x)
		{
			gameController.bingos.bingoMultiplierText.text = "X6";
		}
		else 
		{
			gameController.bingos.bingoMultiplierText.text = "X1";
		}
	}
}
