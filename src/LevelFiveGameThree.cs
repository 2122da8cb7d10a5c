/*
 * Runs the third hidden-object round of level five with eight objects. Start gives each object a
 * localized word and schedules StartGame after the controller's delay. StartGame runs only when
 * the saved level-five game number is 3: it fills the controller's shuffled name-to-word
 * dictionary with all eight objects and shows four of the words. Update then handles clicks each
 * frame while Variables.startGame is set, and Win ends the round after eight finds, advancing the
 * saved game number to 4.
 */
using UnityEngine;
using System.Collections.Generic;

public class LevelFiveGameThree : MonoBehaviour {
	
	public GameControllerLevelFive gameController;
	public GameObject[] hiddenObjectsInThisGame;

	/// <summary>
	/// All eight shuffled names in dictionary order; only the first four are read, for the item
	/// texts.
	/// </summary>
	List<string> keys;

	private string clickedOn, key, value, test;
	private int pointsPerObject;
	
	private AnimatorStateInfo stateInfo;
	
	void Start ()
	{
		clickedOn = key = value = string.Empty;
		pointsPerObject = 10000;
		
		// Words are assigned by index, so the inspector array needs at least eight objects in this
		// order.
		hiddenObjectsInThisGame[0].GetComponent<HiddenObject>().translatedWord = LanguageManager.cookingCap;
		hiddenObjectsInThisGame[1].GetComponent<HiddenObject>().translatedWord = LanguageManager.cookies;
		hiddenObjectsInThisGame[2].GetComponent<HiddenObject>().translatedWord = LanguageManager.coffeeGrinder;
		hiddenObjectsInThisGame[3].GetComponent<HiddenObject>().translatedWord = LanguageManager.coffeeCup;
		hiddenObjectsInThisGame[4].GetComponent<HiddenObject>().translatedWord = LanguageManager.christmasCap;
		hiddenObjectsInThisGame[5].GetComponent<HiddenObject>().translatedWord = LanguageManager.chocolate;
		hiddenObjectsInThisGame[6].GetComponent<HiddenObject>().translatedWord = LanguageManager.calculator;
		hiddenObjectsInThisGame[7].GetComponent<HiddenObject>().translatedWord = LanguageManager.butterfly;
		
		// StartGame is invoked by name after startGameTime seconds.
		Invoke ("StartGame", gameController.startGameTime);
	}
	
	void StartGame ()
	{
		// Only the script matching the saved game number sets up its round.
		if (GeneralSettings.gameNumberInLevel[(int)Levels.fiveLevel] == 3)
		{
			Variables.startGame = true;
			
			for (int i = 0; i < hiddenObjectsInThisGame.Length; i++)
			{
				hiddenObjectsInThisGame[i].collider2D.enabled = false;
			}
			
			// Add below throws if two objects share a hiddenObjectName.
			gameController.hiddenObjectsDictionary = new Dictionary <string, string> (hiddenObjectsInThisGame.Length);
			
			for (int i = 0; i < hiddenObjectsInThisGame.Length; i++)
			{
				gameController.hiddenObjectsDictionary.Add(hiddenObjectsInThisGame[i].GetComponent<HiddenObject>().hiddenObjectName,hiddenObjectsInThisGame[i].GetComponent<HiddenObject>().translatedWord);
			}
			
			gameController.hiddenObjectsDictionary = Randomness.ShuffleStringsDictionary (gameController.hiddenObjectsDictionary);
			
			// No trimming here: all eight entries stay in play.
			keys = new List <string> (gameController.hiddenObjectsDictionary.Keys);
			
			// Needs at least four entries; the first four shuffled names fill the four visible
			// item slots.
			gameController.items.item1text.text = gameController.hiddenObjectsDictionary[keys[0]];
			gameController.items.item2text.text = gameController.hiddenObjectsDictionary[keys[1]];
			gameController.items.item3text.text = gameController.hiddenObjectsDictionary[keys[2]];
			gameController.items.item4text.text = gameController.hiddenObjectsDictionary[keys[3]];
			
			// Four calls, the same count as the item texts just filled.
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
			// Checked after the click handler, so the eighth find ends the round in the same
			// frame.
			Win ();
			gameController.PauseGameOnFiveWrongAnswers ();
		}
	}
	
	private void Win()
	{
		// Eight matches the number of objects put into the dictionary.
		if (GeneralSettings.gameNumberInLevel[(int)Levels.fiveLevel] == 3 && gameController.numberOfHiddenObjects == 8)
		{
			Variables.startGame = false;
			Invoke ("CallFinishLevelHolder", 1.1f);
			
			// Moves the saved game number from 3 to 4 before it is stored, so a later start runs
			// the next round's script.
			GeneralSettings.gameNumberInLevel[(int)Levels.fiveLevel]++;
			GeneralSettings.coins += GeneralSettings.coinsAddedOnEndOfLevel;
			GeneralSettings.points[(int)Levels.fiveLevel] += gameController.pointsSum;
			PlayerPrefs.SetInt ("levelFiveGameNumber", GeneralSettings.gameNumberInLevel[(int)Levels.fiveLevel]);
			PlayerPrefs.SetInt ("coins", GeneralSettings.coins);
			PlayerPrefs.SetInt ("pointsInLevelFive", GeneralSettings.points[(int)Levels.fiveLevel]);
			// Save writes the game number, coins and points to storage right away.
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
		if (GeneralSettings.gameNumberInLevel[(int)Levels.fiveLevel] == 3)
		{
			if (Input.GetMouseButtonDown (0)) 
			{
				clickedOn = gameController.RaycastFunct2D(Input.mousePosition);
				string mouseResult = gameController.RaycastFunct2D(Input.mousePosition);
				
				if (clickedOn.Equals(mouseResult))
				{
					// A background click counts as a wrong answer.
					if (mouseResult.Equals("Background"))
					{
						gameController.WrongAnswer ();
					}
					
					else
					{
						if (mouseResult.Equals("Buttons"))
						{
							// Exiting here also skips ComboByTime for this frame.
							return;
						}
						else
						{
							// play hiddenObject animation
							GameObject.Find(mouseResult + "/" + "AnimationHolder").animation.Play();
							SetBingo (mouseResult);
							// disable found object so it cannot be clicked again
							GameObject.Find(mouseResult).collider2D.enabled = false;
							
							// Each find adds one toward the eight Win waits for and gives AddScore
							// 10000 points.
							gameController.numberOfHiddenObjects++;
							gameController.AddScore(pointsPerObject);
							
							// The found object's name and word are passed together to
							// ChangeObjectInList.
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
			// Called every frame of this round, with or without a click.
			gameController.ComboByTime();
		}
	}
	
	private void SetBingo(string result)
	{
		stateInfo = gameController.bingos.bingoAnimator.GetCurrentAnimatorStateInfo (0);
		
		// if trying to play animation while its playing play it again from zero, not one frame after
		if (stateInfo.nameHash	==	gameController.bingos.bingoStateHash)
		{
			// Restarts the bingo state at normalized time 0 when it is already current.
			gameController.bingos.bingoAnimator.Play (gameController.bingos.bingoStateHash, -1, 0f);
		}
		
		gameController.bingos.bingoAnimator.Play (gameController.bingos.bingoStateHash);

		gameController.bingos.bingo.transform.position = GameObject.Find (result).transform.position;
		
		// The first true flag from 2x upward picks the text, for example "X2" when combo2x and
		// combo4x are both set; none set gives "X1".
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
