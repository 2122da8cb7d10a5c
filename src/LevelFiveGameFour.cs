/*
 * Runs the fourth hidden-object game of level five. Start gives ten scene objects their translated
 * words and schedules StartGame after the controller's start delay. StartGame acts only when the
 * level-five game number is 4: it fills the controller's name-to-word dictionary, shuffles it and
 * shows four words on the answer items. While Variables.startGame is set, Update handles clicks,
 * checks for a win and lets the controller pause the game after wrong answers. Finding all ten
 * objects moves the game number on to 5, adds coins and points, and saves them before the high
 * score menu opens.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

public class LevelFiveGameFour : MonoBehaviour {
	public GameControllerLevelFive gameController;
	//Array with hint objects in this game. Drag the hint objects from the Hierarchy here
	public GameObject[] hiddenObjectsInThisGame;
	/// <summary>
	/// Shuffled dictionary keys in enumeration order; indexes 0 to 3 pick the four answer words.
	/// </summary>
	List<string> keys;
	string clickedOn;
	/// <summary>
	/// Name and word of the last found object, passed on to the controller's ChangeObjectInList.
	/// </summary>
	string key, value;
	string test;
	int pointsPerObject;
	AnimatorStateInfo stateInfo;

	void Start () {
		clickedOn = key = value = string.Empty;
		
		pointsPerObject = 10000;
		
		//level 5 game 4
		hiddenObjectsInThisGame[0].GetComponent<HiddenObject>().translatedWord = LanguageManager.lamp;
		hiddenObjectsInThisGame[1].GetComponent<HiddenObject>().translatedWord = LanguageManager.kiwi;
		hiddenObjectsInThisGame[2].GetComponent<HiddenObject>().translatedWord = LanguageManager.jars;
		hiddenObjectsInThisGame[3].GetComponent<HiddenObject>().translatedWord = LanguageManager.guitar;
		hiddenObjectsInThisGame[4].GetComponent<HiddenObject>().translatedWord = LanguageManager.fruitBasket;
		hiddenObjectsInThisGame[5].GetComponent<HiddenObject>().translatedWord = LanguageManager.fork;
		hiddenObjectsInThisGame[6].GetComponent<HiddenObject>().translatedWord = LanguageManager.donut;
		hiddenObjectsInThisGame[7].GetComponent<HiddenObject>().translatedWord = LanguageManager.cookingGlove;
		hiddenObjectsInThisGame[8].GetComponent<HiddenObject>().translatedWord = LanguageManager.cookingCap;
		hiddenObjectsInThisGame[9].GetComponent<HiddenObject>().translatedWord = LanguageManager.cookies;
		
		
		//starting game must be after all levels and games are set
		Invoke("StartGame", gameController.startGameTime);
	}
	
	/// <summary>
	/// Invoked once, startGameTime seconds after Start; when the level-five game number is not 4,
	/// nothing is set up and the shared controller is left unchanged.
	/// </summary>
	void StartGame()
	{
		if(GeneralSettings.gameNumberInLevel[(int)Levels.fiveLevel] == 4)
		{
		// Update checks this static flag on every frame, so setting it starts input handling and
		// win checks.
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
		// Indexable copy of the shuffled keys; it needs at least four entries for the lines below.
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
	/// FindHiddenObjects runs before Win, so the tenth find raises the count that Win tests within
	/// the same frame.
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
		// Ten equals the number of words set in Start; the count rises by one for each object
		// found in FindHiddenObjects.
		if(GeneralSettings.gameNumberInLevel[(int)Levels.fiveLevel] == 4 && gameController.numberOfHiddenObjects == 10 )
		{
			// With the flag cleared and the game number raised to 5, this block cannot run again.
			Variables.startGame = false;
			Invoke("CallFinishLevelHolder", 1.1f);
			GeneralSettings.gameNumberInLevel[(int)Levels.fiveLevel]++;
			GeneralSettings.coins += GeneralSettings.coinsAddedOnEndOfLevel;
			GeneralSettings.points[(int)Levels.fiveLevel]+= gameController.pointsSum;
			// PlayerPrefs.Save writes the game number, coins and level points to disk immediately.
			PlayerPrefs.SetInt("levelFiveGameNumber", GeneralSettings.gameNumberInLevel[(int)Levels.fiveLevel]);
			PlayerPrefs.SetInt("coins", GeneralSettings.coins);
			PlayerPrefs.SetInt("pointsInLevelFive", GeneralSettings.points[(int)Levels.fiveLevel]);			
			PlayerPrefs.Save();
		}
	}
	/// <summary>
	/// Called 1.1 seconds after the win; DontRequireReceiver lets the SendMessage call pass without
	/// error when no FinishHolderInHighScoreMenu method exists.
	/// </summary>
	void CallFinishLevelHolder()
	{
		gameController.ResetCombo();
		gameController.menuManager.ShowMenu(gameController.menus.highScoreMenu);
		gameController.scripts.highScoreScript.SendMessage("FinishHolderInHighScoreMenu", SendMessageOptions.DontRequireReceiver);
	}
	/// <summary>
	/// Each left click is raycast from the mouse position: Background is a wrong answer, Buttons is
	/// ignored, and any other name is handled as a found hidden object.
	/// </summary>
	void FindHiddenObjects()
	{
		if(GeneralSettings.gameNumberInLevel[(int)Levels.fiveLevel] == 4)
		{
			if(Input.GetMouseButtonDown(0))
			{
				clickedOn = gameController.RaycastFunct2D(Input.mousePosition);
				string test = gameController.RaycastFunct2D(Input.mousePosition);
				// The click is acted on only when both raycasts from the same position give the
				// same name.
				if(clickedOn.Equals(test))
				{
				if(test.Equals("Background"))
				{
					gameController.WrongAnswer();
					// The early return skips ComboByTime for this frame, as does the Buttons case
					// below.
					return;
				}
				
				if(test.Equals("Buttons"))
				{
					return;
				}
				// Treats the hit name as a scene path and plays the legacy Animation on its
				// AnimationHolder child.
				GameObject.Find(test + "/AnimationHolder").animation.Play();
				SetBingo(test);
				// With its collider off, the object cannot be hit and scored again.
				GameObject.Find(test).collider2D.enabled = false;
				gameController.numberOfHiddenObjects++;
				gameController.AddScore(pointsPerObject);
				// Key and word are read from the object's HiddenObject component before the
				// controller updates its list, combo, wrong-answer count and hint.
				key = GameObject.Find(test).GetComponent<HiddenObject>().hiddenObjectName;
				value = GameObject.Find(test).GetComponent<HiddenObject>().translatedWord;
				gameController.ChangeObjectInList(key, value);
				gameController.FillCombo();
				gameController.ResetWrongAnswers();
				gameController.DisableHint();
				}
			}
			// Runs on every frame while the game number is 4, except after an early return above.
			gameController.ComboByTime();
		}
	}	
	void SetBingo(string result)
	{
		// When the bingo state is already active, it is first replayed from normalized time 0 so a
		// fast second find restarts the effect.
		stateInfo = gameController.bingos.bingoAnimator.GetCurrentAnimatorStateInfo(0);
		if(stateInfo.nameHash == gameController.bingos.bingoStateHash)
		{
			gameController.bingos.bingoAnimator.Play(gameController.bingos.bingoStateHash, -1, 0f);
		}
		gameController.bingos.bingoAnimator.Play(gameController.bingos.bingoStateHash);
		// The bingo effect is moved to the position of the object that was found.
		gameController.bingos.bingo.transform.position = 
			GameObject.Find(result).transform.position;
		
		// The first true flag from 2x up to 6x sets the label, so combo2x outranks all others;
		// with no flag set the label reads X1.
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
