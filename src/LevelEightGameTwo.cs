/*
 * Runs the second hidden-object round of level eight and acts only while
 * GeneralSettings.world2GameNumberInLevel[4] is 2. Start assigns localized words to six scene
 * objects and schedules StartGame, which shuffles them into the controller's dictionary and shows
 * four in the list. Each click is checked by FindHiddenObjects, and Win ends the round once all
 * six are found. Winning pays coins and points, advances the game number to 3, which is the value
 * LevelEightGameThree waits for, saves to PlayerPrefs and opens the high score menu after a delay.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;


public class LevelEightGameTwo : MonoBehaviour
{
	public GameControllerLevelEight gameController;
	public GameObject[] hiddenObjectsInThisGame;
	/// <summary>
	/// Keys in shuffled order; all six stay in play.
	/// </summary>
	List<string> keys;
	string clickedOn, key, value, test;
	int pointsPerObject;
	AnimatorStateInfo stateInfo;
		
	
	void Start() 
	{
		clickedOn = key = value = string.Empty;
		pointsPerObject = 10000;
		
		// Slots 0 to 5 take their words by position, so the array needs at least six elements.
		hiddenObjectsInThisGame[0].GetComponent<HiddenObject>().translatedWord = LanguageManager.eiffelTower;
		hiddenObjectsInThisGame[1].GetComponent<HiddenObject>().translatedWord = LanguageManager.discoball;
		hiddenObjectsInThisGame[2].GetComponent<HiddenObject>().translatedWord = LanguageManager.clock;
		hiddenObjectsInThisGame[3].GetComponent<HiddenObject>().translatedWord = LanguageManager.cat;
		hiddenObjectsInThisGame[4].GetComponent<HiddenObject>().translatedWord = LanguageManager.candles;
		hiddenObjectsInThisGame[5].GetComponent<HiddenObject>().translatedWord = LanguageManager.cameraHO;

		// StartGame is called by name after the controller's start delay, and its gate is checked
		// only then.
		Invoke("StartGame", gameController.startGameTime);
	}


	void StartGame()
	{
		if (GeneralSettings.world2GameNumberInLevel[4] == 2) 
		{
			Variables.startGame = true;
			
			for(int i = 0; i < hiddenObjectsInThisGame.Length; i++)
			{
				// Nothing is clickable until the controller enables colliders.
				hiddenObjectsInThisGame[i].collider2D.enabled = false;
			}
		
			gameController.hiddenObjectsDictionary = new Dictionary<string, string>(hiddenObjectsInThisGame.Length);	
			
			for(int i = 0; i < hiddenObjectsInThisGame.Length; i++)
			{
			    // Object names must be unique, or Add throws.
			    gameController.hiddenObjectsDictionary.Add(hiddenObjectsInThisGame[i].GetComponent<HiddenObject>().hiddenObjectName, 
															hiddenObjectsInThisGame[i].GetComponent<HiddenObject>().translatedWord);
			}

			gameController.hiddenObjectsDictionary = Randomness.ShuffleStringsDictionary(gameController.hiddenObjectsDictionary);
			keys = new List<string>(gameController.hiddenObjectsDictionary.Keys);		
			
			// The first four shuffled entries fill the labels.
			gameController.items.item1text.text = gameController.hiddenObjectsDictionary[keys[0]];
			gameController.items.item2text.text = gameController.hiddenObjectsDictionary[keys[1]];
			gameController.items.item3text.text = gameController.hiddenObjectsDictionary[keys[2]];
			gameController.items.item4text.text = gameController.hiddenObjectsDictionary[keys[3]];

			// One call for each label.
			for (int i = 0; i < 4; i++)
			{
				gameController.EnableCollider();
			}			
		}	
	}


    void Update()
    {
		if (Variables.startGame)
		{
        	FindHiddenObjects();
			// Checked right after the click handling, so the sixth find ends the round in the same
			// frame.
			Win();
			gameController.PauseGameOnFiveWrongAnswers();
		}
    }
	

	void Win()
	{	
		// Six matches the number of objects set up in Start.
		if (GeneralSettings.world2GameNumberInLevel[4] == 2 && gameController.numberOfHiddenObjects == 6)
		{
			// Stops Update from processing further clicks or paying out again.
			Variables.startGame = false;			
			Invoke("CallFinishLevelHolder", 1.1f);
			
			// Moving from 2 to 3 hands the level over to LevelEightGameThree and closes this
			// round's gate.
			GeneralSettings.world2GameNumberInLevel[4]++; 
			GeneralSettings.coins += GeneralSettings.coinsAddedOnEndOfLevel;
			GeneralSettings.world2Points[4] += gameController.pointsSum;
			
			// Persisted so the level resumes at the next round.
			PlayerPrefs.SetInt("levelEightGameNumber", GeneralSettings.world2GameNumberInLevel[4]);
			PlayerPrefs.SetInt("coins", GeneralSettings.coins);
			PlayerPrefs.SetInt("pointsInLevelEight", GeneralSettings.world2Points[4]);
			PlayerPrefs.Save();
		}
	}


	void CallFinishLevelHolder()
	{
		gameController.ResetCombo();
		gameController.menuManager.ShowMenu(gameController.menus.highScoreMenu);
		gameController.scripts.highScoreScript.SendMessage("FinishHolderInHighScoreMenu");
	}


	void FindHiddenObjects()
	{
		if (GeneralSettings.world2GameNumberInLevel[4] == 2)
		{	
			if (Input.GetMouseButtonDown(0))
			{	
				clickedOn = gameController.RaycastFunct2D(Input.mousePosition);
				// Background hits count as wrong answers, Buttons hits are ignored, and any other
				// name is treated as a found object.
				string result = gameController.RaycastFunct2D(Input.mousePosition);

				if (clickedOn.Equals(result))
				{	
					if (result.Equals("Background"))
					{
						gameController.WrongAnswer();
						return;
					}
					
					if (result.Equals("Buttons"))
					{
						return;
					}
					
					//Playing the animation on the current object
					GameObject.Find(result + "/AnimationHolder").animation.Play();

					SetBingo(result);
					// Disabling the collider prevents double counting.
					GameObject.Find(result).collider2D.enabled = false;
					gameController.numberOfHiddenObjects++;
					gameController.AddScore(pointsPerObject);
					key = GameObject.Find(result).GetComponent<HiddenObject>().hiddenObjectName;
					value = GameObject.Find(result).GetComponent<HiddenObject>().translatedWord;
					// The controller updates its list from this name and word.
					gameController.ChangeObjectInList(key, value);
						
					gameController.FillCombo();				
					gameController.ResetWrongAnswers();
					gameController.DisableHint();
				}
			}	
		
			// Runs every frame of the round.
			gameController.ComboByTime();
		}
	}


	#region SetBingo
	void SetBingo(string result)
	{
		// If layer 0 is already in the bingo state, the animation restarts at time 0 before it is
		// played.
		stateInfo = gameController.bingos.bingoAnimator.GetCurrentAnimatorStateInfo(0);
		if (stateInfo.nameHash == gameController.bingos.bingoStateHash )
		{	
			// We need to reset from the beginning
    		gameController.bingos.bingoAnimator.Play(gameController.bingos.bingoStateHash, -1, 0f);
		}
		gameController.bingos.bingoAnimator.Play(gameController.bingos.bingoStateHash);
		gameController.bingos.bingo.transform.position = GameObject.Find(result).transform.position;

		// The first flag set from 2x to 6x gives the label, and X1 is shown when none is set.
		if (gameController.combos.combo2x)
		{
			gameController.bingos.bingoMultiplierText.text = "X2";
		}
		else if (gameController.combos.combo3x)
		{
			gameController.bingos.bingoMultiplierText.text = "X3";
		}
		else if (gameController.combos.combo4x)
		{
			gameController.bingos.bingoMultiplierText.text = "X4";
		}
		else if (gameController.combos.combo5x)
		{
			gameController.bingos.bingoMultiplierText.text = "X5";
		}
		else if (gameController.combos.combo6x)
		{
			gameController.bingos.bingoMultiplierText.text = "X6";
		}
		else
		{
			gameController.bingos.bingoMultiplierText.text = "X1";
		}
	}
	#endregion
}
