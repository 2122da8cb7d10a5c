/*
 * Plays the second hidden-object round of level nine, which is active only while
 * GeneralSettings.world2GameNumberInLevel[6] equals 2. Start writes localized words onto six scene
 * objects, then StartGame, delayed by the controller's startGameTime, loads a shuffled
 * name-to-word dictionary into the shared controller and puts four words on the item labels. Each
 * frame while Variables.startGame is true, FindHiddenObjects turns a click into a wrong answer or
 * a scored find, and Win closes the round after six finds. Closing bumps the saved game number to
 * 3, adds coins and points, persists them and opens the high-score menu after a short delay.
 */
using UnityEngine;
using System.Collections.Generic;

public class LevelNineGameTwo : MonoBehaviour
{
	public GameControllerLevelNine gameController;
	/// <summary>
	/// Needs at least six objects, each with a HiddenObject whose hiddenObjectName is unique,
	/// because those names become dictionary keys.
	/// </summary>
	public GameObject[] hiddenObjectsInThisGame; 
	/// <summary>
	/// Copy of the shuffled keys, read only for the four label texts.
	/// </summary>
	private List<string> keys;
	private string clickedOn;
	private string key, value;
	private string test;
	/// <summary>
	/// Fixed 10000 handed to AddScore for each find.
	/// </summary>
	private int pointsPerObject;
	private AnimatorStateInfo stateInfo;
	
	
	void Start ()
	{		
		clickedOn = key = value = string.Empty;
		pointsPerObject = 10000;

		// Index decides the word, so array order in the inspector must match this list.
		hiddenObjectsInThisGame[0].GetComponent<HiddenObject>().translatedWord = LanguageManager.cookingCap;
		hiddenObjectsInThisGame[1].GetComponent<HiddenObject>().translatedWord = LanguageManager.coffeeStain;
		hiddenObjectsInThisGame[2].GetComponent<HiddenObject>().translatedWord = LanguageManager.clock;
		hiddenObjectsInThisGame[3].GetComponent<HiddenObject>().translatedWord = LanguageManager.cherry;
		hiddenObjectsInThisGame[4].GetComponent<HiddenObject>().translatedWord = LanguageManager.ceramicJars;
		hiddenObjectsInThisGame[5].GetComponent<HiddenObject>().translatedWord = LanguageManager.cactus;
		
		// Setup waits gameController.startGameTime seconds; nothing is clickable before StartGame
		// runs.
		Invoke("StartGame", gameController.startGameTime);
	} // Start
	
	void StartGame()
	{
		// Any other game number leaves the scene unset and Variables.startGame unchanged.
		if(GeneralSettings.world2GameNumberInLevel[6] == 2)
		{
			
			Variables.startGame = true;

			for (int i = 0; i < hiddenObjectsInThisGame.Length; i++)
			{
				// Turns off every collider so that only what EnableCollider re-enables can be
				// clicked.
				hiddenObjectsInThisGame[i].collider2D.enabled = false;
			}
			
			gameController.hiddenObjectsDictionary = new Dictionary<string, string>(hiddenObjectsInThisGame.Length);
			
			for(int i = 0; i < hiddenObjectsInThisGame.Length; i++)
			{
				gameController.hiddenObjectsDictionary.Add(hiddenObjectsInThisGame[i].GetComponent<HiddenObject>().hiddenObjectName, 									   	 	   	hiddenObjectsInThisGame[i].GetComponent<HiddenObject>().translatedWord);
			}
			
			// Shuffling changes which four words appear on each play.
			gameController.hiddenObjectsDictionary = Randomness.ShuffleStringsDictionary(gameController.hiddenObjectsDictionary);
			
			keys = new List<string>(gameController.hiddenObjectsDictionary.Keys);
			
			// Fewer than four keys would make keys[3] throw; with six objects two words remain
			// unlabelled.
			gameController.items.item1text.text = gameController.hiddenObjectsDictionary[keys[0]];
			gameController.items.item2text.text = gameController.hiddenObjectsDictionary[keys[1]];
			gameController.items.item3text.text = gameController.hiddenObjectsDictionary[keys[2]];
			gameController.items.item4text.text = gameController.hiddenObjectsDictionary[keys[3]];
			
			for (int i = 0; i < 4; i++)
			{
				// Four calls, the same count as the labels filled above.
				gameController.EnableCollider();
			}
		}
	} // StartGame

	void Update ()
	{
		if(Variables.startGame)
		{
			FindHiddenObjects();
			Win();
			gameController.PauseGameOnFiveWrongAnswers();
		}
	} // Update
	
	void Win()
	{
		// numberOfHiddenObjects gains one per find in FindHiddenObjects, so reaching six means
		// every object here was found.
		if(GeneralSettings.world2GameNumberInLevel[6] == 2 && gameController.numberOfHiddenObjects == 6)
		{
			// Cleared before anything else so the next frame's Update does not run Win a second
			// time and add coins twice.
			Variables.startGame = false;
			
			Invoke("CallFinishLevelHolder", 1.1f); // 1.1f
			
			// The stored value becomes 3, which also stops FindHiddenObjects and this check from
			// passing.
			GeneralSettings.world2GameNumberInLevel[6]++;
			GeneralSettings.coins = GeneralSettings.coins + GeneralSettings.coinsAddedOnEndOfLevel;
			GeneralSettings.world2Points[6] += gameController.pointsSum;
			
			PlayerPrefs.SetInt("levelNineGameNumber", GeneralSettings.world2GameNumberInLevel[6]);
			PlayerPrefs.SetInt("coins", GeneralSettings.coins);
			PlayerPrefs.SetInt("pointsInLevelNine", GeneralSettings.world2Points[6]);
			// Writes the three values to disk immediately instead of waiting for the application
			// to quit.
			PlayerPrefs.Save();
		}
	} // Win
	
	void CallFinishLevelHolder()
	{
		// Runs 1.1 seconds after the win, once the round has already been saved.
		gameController.ResetCombo();
		
		// Switch and enable / disable menu
		gameController.menuManager.ShowMenu(gameController.menus.highScoreMenu);
		
		// Send message finish holder in the high score script
		gameController.scripts.highScoreScript.SendMessage("FinishHolderInHighScoreMenu", SendMessageOptions.DontRequireReceiver);
	} // CallFinishLevelHolder
	
	void FindHiddenObjects()
	{		
		// Level nine game two
		if (GeneralSettings.world2GameNumberInLevel[6] == 2)
		{
			if (Input.GetMouseButtonDown(0))
			{
				clickedOn = gameController.RaycastFunct2D(Input.mousePosition);

				string result = gameController.RaycastFunct2D(Input.mousePosition);

				// Both raycasts sample the same mouse position; the hit is used only when the two
				// names agree.
				if (clickedOn.Equals(result))
				{
					// No hidden object found
					if (result.Equals("Background"))
					{
						// Background clicks feed the wrong-answer count that
						// PauseGameOnFiveWrongAnswers reads in Update.
						gameController.WrongAnswer();
					}
					// Buttons found
					else if (result.Equals("Buttons"))
					{
						// Leaves FindHiddenObjects early, so ComboByTime is not called this frame.
						return;
					}
					else // Hidden Object is found
					{
						// Needs a child named AnimationHolder with an Animation component under
						// the hit object.
						GameObject.Find(result + "/AnimationHolder").animation.Play();
						SetBingo(result);
						// A disabled collider is not hit by later raycasts, so one object scores
						// at most once.
						GameObject.Find(result).collider2D.enabled = false;
						gameController.numberOfHiddenObjects += 1;

						// Add points
						gameController.AddScore(pointsPerObject);

						// Set and find hidden objects key and value
						key = GameObject.Find(result).GetComponent<HiddenObject>().hiddenObjectName;
						// These two values are what ChangeObjectInList receives.
						value = GameObject.Find(result).GetComponent<HiddenObject>().translatedWord;

						// Delete it from the list
						gameController.ChangeObjectInList(key, value);

						// Fill in the combo
						gameController.FillCombo();

						// Reset Wrong Answers
						gameController.ResetWrongAnswers();

						// Disable hint
						gameController.DisableHint();
					} // else
				} // if (clickedOn.Equals(result))
			} // if (Input.GetMouseButtonDown(0))

			// Called each frame of the round regardless of input.
			gameController.ComboByTime();

		} // if (GeneralSettings.world2GameNumberInLevel[6] == 2)
	} // FindHiddenObjects
	
	void SetBingo(string result)
	{
		// Show bingo smoke
		stateInfo = gameController.bingos.bingoAnimator.GetCurrentAnimatorStateInfo(0);
		
		// Restarts the bingo animation from its start when it is still playing from a previous
		// find.
		if(stateInfo.nameHash == gameController.bingos.bingoStateHash)
		{
			gameController.bingos.bingoAnimator.Play(gameController.bingos.bingoStateHash, -1, 0f);			
		}
		
		gameController.bingos.bingoAnimator.Play(gameController.bingos.bingoStateHash);
		
		// Places the bingo effect on the found object.
		gameController.bingos.bingo.transform.position = GameObject.Find(result).transform.position;
		
		// Show bingo based on combo multiplier
		if(gameController.combos.combo2x)
		{
			// Checked from 2x up; the first set flag decides the text, and X1 is shown when none
			// is set.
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
	} // SetBingo
} // class LevelNineGameTwo
