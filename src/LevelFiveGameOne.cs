/*
 * Runs the first hidden-object game of level five, which uses four objects. Start gives each
 * object its translated word and schedules StartGame after the controller's start delay. StartGame
 * acts only when the level-five game number is 1: it fills and shuffles the controller's
 * name-to-word dictionary and shows its words on the four answer items. While Variables.startGame
 * is set, Update handles clicks, checks for a win and lets the controller pause the game after
 * wrong answers. Finding all four objects moves the game number on to 2, adds coins and points,
 * and saves them.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

public class LevelFiveGameOne : MonoBehaviour {
	public GameControllerLevelFive gameController;
	//Array with hint objects in this game. Drag the hint objects from the Hierarchy here
	public GameObject[] hiddenObjectsInThisGame;
	/// <summary>
	/// Keys of the shuffled dictionary; with exactly four objects, keys 0 to 3 cover all of them.
	/// </summary>
	List<string> keys;
	string clickedOn;
	/// <summary>
	/// Name and word of the last object found, passed to ChangeObjectInList.
	/// </summary>
	string key, value;
	string test;
	int pointsPerObject;
	AnimatorStateInfo stateInfo;

	void Start () {
		clickedOn = key = value = string.Empty;
		
		pointsPerObject = 10000;
		
		//level 5 game 1
		hiddenObjectsInThisGame[0].GetComponent<HiddenObject>().translatedWord = LanguageManager.beachBall;
		hiddenObjectsInThisGame[1].GetComponent<HiddenObject>().translatedWord = LanguageManager.balloon;
		hiddenObjectsInThisGame[2].GetComponent<HiddenObject>().translatedWord = LanguageManager.axe;
		hiddenObjectsInThisGame[3].GetComponent<HiddenObject>().translatedWord = LanguageManager.apple;
		
		//starting game must be after all levels and games are set
		Invoke("StartGame", gameController.startGameTime);
	}
	
	/// <summary>
	/// Runs once after startGameTime seconds and sets up the controller only when the level-five
	/// game number is 1.
	/// </summary>
	void StartGame()
	{
		if(GeneralSettings.gameNumberInLevel[(int)Levels.fiveLevel] == 1)
		{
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
		// Because this game has exactly four objects, the four answer items below show every word
		// in the dictionary, in shuffled order.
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
	/// A find is counted in FindHiddenObjects before Win tests it, so the fourth find ends the game
	/// in that frame.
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
		// Four matches the four words set in Start.
		if(GeneralSettings.gameNumberInLevel[(int)Levels.fiveLevel] == 1 && gameController.numberOfHiddenObjects == 4 )
		{
			// Clearing the flag and raising the game number to 2 keep this block from running
			// twice.
			Variables.startGame = false;
			Invoke("CallFinishLevelHolder", 1.1f);
			GeneralSettings.gameNumberInLevel[(int)Levels.fiveLevel]++;
			GeneralSettings.coins += GeneralSettings.coinsAddedOnEndOfLevel;
			GeneralSettings.points[(int)Levels.fiveLevel]+= gameController.pointsSum;
			PlayerPrefs.SetInt("levelFiveGameNumber", GeneralSettings.gameNumberInLevel[(int)Levels.fiveLevel]);
			PlayerPrefs.SetInt("coins", GeneralSettings.coins);
			PlayerPrefs.SetInt("pointsInLevelFive", GeneralSettings.points[(int)Levels.fiveLevel]);			
			// Save writes the new game number, coins and level points to disk at once.
			PlayerPrefs.Save();
		}
	}
	/// <summary>
	/// Called 1.1 seconds after the win to clear the combo and open the high score menu; a missing
	/// FinishHolderInHighScoreMenu handler causes no error.
	/// </summary>
	void CallFinishLevelHolder()
	{
		gameController.ResetCombo();
		gameController.menuManager.ShowMenu(gameController.menus.highScoreMenu);
		gameController.scripts.highScoreScript.SendMessage("FinishHolderInHighScoreMenu", SendMessageOptions.DontRequireReceiver);
	}
	/// <summary>
	/// A left click is raycast: Background counts as a wrong answer, Buttons is ignored, and any
	/// other name is handled as a found object.
	/// </summary>
	void FindHiddenObjects()
	{
		if(GeneralSettings.gameNumberInLevel[(int)Levels.fiveLevel] == 1)
		{
			if(Input.GetMouseButtonDown(0))
			{
				clickedOn = gameController.RaycastFunct2D(Input.mousePosition);
				string test = gameController.RaycastFunct2D(Input.mousePosition);
				// The click is handled only when both raycasts from the same position agree.
				if(clickedOn.Equals(test))
				{
				if(test.Equals("Background"))
				{
					gameController.WrongAnswer();
					// Both early returns skip ComboByTime for this frame.
					return;
				}
				
				if(test.Equals("Buttons"))
				{
					return;
				}
				// The raycast name is used as a scene path to the object's AnimationHolder child,
				// whose legacy Animation is played.
				GameObject.Find(test + "/AnimationHolder").animation.Play();
				SetBingo(test);
				// Disabling the collider keeps a second click from scoring the same object.
				GameObject.Find(test).collider2D.enabled = false;
				gameController.numberOfHiddenObjects++;
				gameController.AddScore(pointsPerObject);
				key = GameObject.Find(test).GetComponent<HiddenObject>().hiddenObjectName;
				value = GameObject.Find(test).GetComponent<HiddenObject>().translatedWord;
				gameController.ChangeObjectInList(key, value);
				gameController.FillCombo();
				gameController.ResetWrongAnswers();
				gameController.DisableHint();
				}
			}
			// Runs on every frame at game number 1 that did not return early.
			gameController.ComboByTime();
		}
	}	
	void SetBingo(string result)
	{
		stateInfo = gameController.bingos.bingoAnimator.GetCurrentAnimatorStateInfo(0);
		// An already running bingo state is rewound to normalized time 0 so it replays from the
		// start.
		if(stateInfo.nameHash == gameController.bingos.bingoStateHash)
		{
			gameController.bingos.bingoAnimator.Play(gameController.bingos.bingoStateHash, -1, 0f);
		}
		gameController.bingos.bingoAnimator.Play(gameController.bingos.bingoStateHash);
		gameController.bingos.bingo.transform.position = 
			GameObject.Find(result).transform.position;
		
		// Flags are checked from 2x upward and the first true one sets the label; with none set it
		// shows X1.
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
