/*
 * Runs the third hidden-object round of level eight, gated on
 * GeneralSettings.world2GameNumberInLevel[4] being 3. Start gives eight scene objects their
 * localized words and schedules StartGame, which fills the controller's shuffled name-to-word
 * dictionary and the four list labels. Update handles clicks, then checks whether all eight
 * objects have been found. The win pays coins and points, moves the level's game number on to 4,
 * saves everything to PlayerPrefs and opens the high score menu after a delay.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;


public class LevelEightGameThree : MonoBehaviour
{
	public GameControllerLevelEight gameController;
	public GameObject[] hiddenObjectsInThisGame;
	/// <summary>
	/// Key order of the shuffled dictionary; nothing is trimmed, so all eight names stay in play.
	/// </summary>
	List<string> keys;
	string clickedOn, key, value, test;
	int pointsPerObject;
	AnimatorStateInfo stateInfo;
	
	
	
	void Start() 
	{
		clickedOn = key = value = string.Empty;
		pointsPerObject = 10000;

		// Slots 0 to 7 get their words by position, so the array needs at least eight elements.
		hiddenObjectsInThisGame[0].GetComponent<HiddenObject>().translatedWord = LanguageManager.gramophone;
		hiddenObjectsInThisGame[1].GetComponent<HiddenObject>().translatedWord = LanguageManager.goldenRecord;
		hiddenObjectsInThisGame[2].GetComponent<HiddenObject>().translatedWord = LanguageManager.greenGlasses;
		hiddenObjectsInThisGame[3].GetComponent<HiddenObject>().translatedWord = LanguageManager.present;
		hiddenObjectsInThisGame[4].GetComponent<HiddenObject>().translatedWord = LanguageManager.fruitBasket;
		hiddenObjectsInThisGame[5].GetComponent<HiddenObject>().translatedWord = LanguageManager.brancin;
		hiddenObjectsInThisGame[6].GetComponent<HiddenObject>().translatedWord = LanguageManager.eiffelTower;
		hiddenObjectsInThisGame[7].GetComponent<HiddenObject>().translatedWord = LanguageManager.discoball;

		// The method is found by its string name, and the round gate is checked only when the
		// delay ends.
		Invoke("StartGame", gameController.startGameTime);
	}


	void StartGame()
	{
		if (GeneralSettings.world2GameNumberInLevel[4] == 3) 
		{
			Variables.startGame = true;
			
			for(int i = 0; i < hiddenObjectsInThisGame.Length; i++)
			{
				// Colliders stay off until the controller enables them.
				hiddenObjectsInThisGame[i].collider2D.enabled = false;
			}
		
			gameController.hiddenObjectsDictionary = new Dictionary<string, string>(hiddenObjectsInThisGame.Length);	
			
			for(int i = 0; i < hiddenObjectsInThisGame.Length; i++)
			{
			    // A repeated hiddenObjectName makes Add throw.
			    gameController.hiddenObjectsDictionary.Add(hiddenObjectsInThisGame[i].GetComponent<HiddenObject>().hiddenObjectName, 
															hiddenObjectsInThisGame[i].GetComponent<HiddenObject>().translatedWord);
			}
			gameController.hiddenObjectsDictionary = Randomness.ShuffleStringsDictionary(gameController.hiddenObjectsDictionary);
			keys = new List<string>(gameController.hiddenObjectsDictionary.Keys);		
			
			// The labels show the first four entries in the shuffled order.
			gameController.items.item1text.text = gameController.hiddenObjectsDictionary[keys[0]];
			gameController.items.item2text.text = gameController.hiddenObjectsDictionary[keys[1]];
			gameController.items.item3text.text = gameController.hiddenObjectsDictionary[keys[2]];
			gameController.items.item4text.text = gameController.hiddenObjectsDictionary[keys[3]];

			// One call for each of the four labels.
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
			// Win is checked in the same frame as the click that may have found the last object.
			Win();
			gameController.PauseGameOnFiveWrongAnswers();
		}
    }
	

	void Win()
	{	
		// Eight is the full set of objects in this round.
		if (GeneralSettings.world2GameNumberInLevel[4] == 3 && gameController.numberOfHiddenObjects == 8)
		{
			Variables.startGame = false;			
			Invoke("CallFinishLevelHolder", 1.1f);
			
			// Moving the game number to 4 closes this round's gate on later frames and scene
			// loads.
			GeneralSettings.world2GameNumberInLevel[4]++; 
			GeneralSettings.coins += GeneralSettings.coinsAddedOnEndOfLevel;
			GeneralSettings.world2Points[4] += gameController.pointsSum;
			
			// Saved under the key that holds the level's current round.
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
		if (GeneralSettings.world2GameNumberInLevel[4] == 3)
		{	
			if (Input.GetMouseButtonDown(0))
			{	
				// The hit's name decides the outcome: background means wrong, buttons are ignored,
				// and anything else is taken as a found object.
				clickedOn = gameController.RaycastFunct2D(Input.mousePosition);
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
					// The collider is turned off so a found object cannot be counted twice.
					GameObject.Find(result).collider2D.enabled = false;
					gameController.numberOfHiddenObjects++;
					gameController.AddScore(pointsPerObject);
					key = GameObject.Find(result).GetComponent<HiddenObject>().hiddenObjectName;
					value = GameObject.Find(result).GetComponent<HiddenObject>().translatedWord;
					// Passes the found name and word to the controller for its list.
					gameController.ChangeObjectInList(key, value);
						
					gameController.FillCombo();				
					gameController.ResetWrongAnswers();
					gameController.DisableHint();
				}
			}	
		
			// Called every frame while this round is active.
			gameController.ComboByTime();
		}
	}
		

	#region SetBingo
	void SetBingo(string result)
	{
		// Checks layer 0 for the bingo state so that a repeat find restarts the animation from its
		// start.
		stateInfo = gameController.bingos.bingoAnimator.GetCurrentAnimatorStateInfo(0);
		if (stateInfo.nameHash == gameController.bingos.bingoStateHash )
		{	
			// We need to reset from the beginning
    		gameController.bingos.bingoAnimator.Play(gameController.bingos.bingoStateHash, -1, 0f);
		}
		gameController.bingos.bingoAnimator.Play(gameController.bingos.bingoStateHash);
		gameController.bingos.bingo.transform.position = GameObject.Find(result).transform.position;

		// The first flag set from 2x to 6x decides the label, with X1 when none is set.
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
