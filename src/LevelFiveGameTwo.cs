/*
 * Runs the second hidden-object round of level five with six objects. Start gives each object a
 * localized word and delays StartGame by the controller's start time. When the saved level-five
 * game number is 2, StartGame shuffles a name-to-word dictionary of all six objects and shows four
 * of the words. While Variables.startGame is set, Update checks clicks each frame. Win ends the
 * round after six finds and saves the next game number, 3.
 */
using UnityEngine;
using System.Collections.Generic;

public class LevelFiveGameTwo : MonoBehaviour {
	
	public GameControllerLevelFive gameController;
	public GameObject[] hiddenObjectsInThisGame;
	
	/// <summary>
	/// All six shuffled names; only indices 0 to 3 are read, for the item texts.
	/// </summary>
	List<string> keys;

	private string clickedOn, key, value, test;
	private int pointsPerObject;
	
	private AnimatorStateInfo stateInfo;
	
	
	void Start ()
	{
		clickedOn = key = value = string.Empty;
		pointsPerObject = 10000;

		// Words are set by index, so the inspector array needs at least six objects in this order.
		hiddenObjectsInThisGame[0].GetComponent<HiddenObject>().translatedWord = LanguageManager.calculator;
		hiddenObjectsInThisGame[1].GetComponent<HiddenObject>().translatedWord = LanguageManager.butterfly;
		hiddenObjectsInThisGame[2].GetComponent<HiddenObject>().translatedWord = LanguageManager.birdCage;
		hiddenObjectsInThisGame[3].GetComponent<HiddenObject>().translatedWord = LanguageManager.bell;
		hiddenObjectsInThisGame[4].GetComponent<HiddenObject>().translatedWord = LanguageManager.beachBall;
		hiddenObjectsInThisGame[5].GetComponent<HiddenObject>().translatedWord = LanguageManager.balloon;

		// StartGame is invoked by name, so its name must stay as it is.
		Invoke ("StartGame", gameController.startGameTime);
	}
	
	void StartGame ()
	{
		if (GeneralSettings.gameNumberInLevel[(int)Levels.fiveLevel] == 2)
		{
			Variables.startGame = true;
			
			for (int i = 0; i < hiddenObjectsInThisGame.Length; i++)
			{
				hiddenObjectsInThisGame[i].collider2D.enabled = false;
			}
			
			// Add throws on a repeated hiddenObjectName.
			gameController.hiddenObjectsDictionary = new Dictionary <string, string> (hiddenObjectsInThisGame.Length);
			
			for (int i = 0; i < hiddenObjectsInThisGame.Length; i++)
			{
				gameController.hiddenObjectsDictionary.Add(hiddenObjectsInThisGame[i].GetComponent<HiddenObject>().hiddenObjectName,hiddenObjectsInThisGame[i].GetComponent<HiddenObject>().translatedWord);
			}
			
			gameController.hiddenObjectsDictionary = Randomness.ShuffleStringsDictionary (gameController.hiddenObjectsDictionary);
			
			// No trimming here: all six entries stay in play.
			keys = new List <string> (gameController.hiddenObjectsDictionary.Keys);
			
			// With six entries, the two names after keys[3] are not shown at this point.
			gameController.items.item1text.text = gameController.hiddenObjectsDictionary[keys[0]];
			gameController.items.item2text.text = gameController.hiddenObjectsDictionary[keys[1]];
			gameController.items.item3text.text = gameController.hiddenObjectsDictionary[keys[2]];
			gameController.items.item4text.text = gameController.hiddenObjectsDictionary[keys[3]];
			
			// Four calls, matching the four item texts filled above.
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
			FindHiddenObjects ();
			// Follows the click handler, so the sixth find ends the round in the same frame.
			Win ();
			gameController.PauseGameOnFiveWrongAnswers ();
		}
	}
	
	private void Win()
	{
		// Six matches the number of objects added to the dictionary.
		if (GeneralSettings.gameNumberInLevel[(int)Levels.fiveLevel] == 2 && gameController.numberOfHiddenObjects == 6)
		{
			Variables.startGame = false;
			Invoke ("CallFinishLevelHolder", 1.1f);
			
			// Moves the saved game number from 2 to 3 before it is stored.
			GeneralSettings.gameNumberInLevel[(int)Levels.fiveLevel]++;
			GeneralSettings.coins += GeneralSettings.coinsAddedOnEndOfLevel;
			GeneralSettings.points[(int)Levels.fiveLevel] += gameController.pointsSum;
			PlayerPrefs.SetInt ("levelFiveGameNumber", GeneralSettings.gameNumberInLevel[(int)Levels.fiveLevel]);
			PlayerPrefs.SetInt ("coins", GeneralSettings.coins);
			PlayerPrefs.SetInt ("pointsInLevelFive", GeneralSettings.points[(int)Levels.fiveLevel]);
			PlayerPrefs.Save ();
		}
	}
	
	private void CallFinishLevelHolder()
	{
		gameController.ResetCombo ();
		
		gameController.menuManager.ShowMenu(gameController.menus.highScoreMenu);
		// RequireReceiver makes Unity log an error if no FinishHolderInHighScoreMenu receiver
		// exists.
		gameController.scripts.highScoreScript.SendMessage("FinishHolderInHighScoreMenu", SendMessageOptions.RequireReceiver);
	}
	
	private void FindHiddenObjects()
	{
		if (GeneralSettings.gameNumberInLevel[(int)Levels.fiveLevel] == 2)
		{
			if (Input.GetMouseButtonDown (0)) 
			{
				clickedOn = gameController.RaycastFunct2D(Input.mousePosition);
				string mouseResult = gameController.RaycastFunct2D(Input.mousePosition);
				
				if (clickedOn.Equals(mouseResult))
				{
					if (mouseResult.Equals("Background"))
					{
						// Clicking the background counts as a wrong answer.
						gameController.WrongAnswer ();
					}
					
					else
					{
						if (mouseResult.Equals("Buttons"))
						{
							// Exiting here skips ComboByTime for this frame.
							return;
						}
						else
						{
							// play hiddenObject animation
							GameObject.Find(mouseResult + "/" + "AnimationHolder").animation.Play();
							SetBingo (mouseResult);
							// disable found object so it cannot be clicked again
							GameObject.Find(mouseResult).collider2D.enabled = false;
							
							// Each find counts toward the six Win waits for and passes 10000
							// points to AddScore.
							gameController.numberOfHiddenObjects++;
							gameController.AddScore(pointsPerObject);
							
							// The found object's name and word go to ChangeObjectInList as a pair.
							key = GameObject.Find(mouseResult).GetComponent<HiddenObject>().hiddenObjectName;
							value = GameObject.Find(mouseResult).GetComponent<HiddenObject>().translatedWord;
							gameController.ChangeObjectInList (key, value);
							
							gameController.FillCombo();
							gameController.ResetWrongAnswers();
							gameController.DisableHint();
						}
					}
				}
			}
			// Runs each frame of this round, not only on clicks.
			gameController.ComboByTime();
		}
	}
	
	private void SetBingo(string result)
	{
		stateInfo = gameController.bingos.bingoAnimator.GetCurrentAnimatorStateInfo (0);
		
		// if trying to play animation while its playing play it again from zero, not one frame after
		if (stateInfo.nameHash	==	gameController.bingos.bingoStateHash)
		{
			// Restarts the bingo state from normalized time 0 if it is already playing.
			gameController.bingos.bingoAnimator.Play (gameController.bingos.bingoStateHash, -1, 0f);
		}
		
		gameController.bingos.bingoAnimator.Play (gameController.bingos.bingoStateHash);

		gameController.bingos.bingo.transform.position = GameObject.Find (result).transform.position;
		
		// The first true flag from 2x upward sets the text, and "X1" shows when none is set.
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
}
