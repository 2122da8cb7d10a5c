/*
 * Runs the third hidden-object game of level three with eight objects. Start gives each object a
 * localized word and schedules StartGame. When level three's game number is 3, StartGame fills the
 * controller's dictionary with all eight shuffled name-word pairs and shows the first four words.
 * While Variables.startGame is set, Update processes clicks, checks for the win and lets the
 * controller pause on wrong answers. Finding all eight objects ends play, moves the game number to
 * 4, adds coins and points, and saves them.
 */
using UnityEngine;
using System.Collections.Generic;

public class LevelThreeGameThree : MonoBehaviour 
{
	public GameControllerLevelThree gameController;

	/// <summary>
	/// Needs at least 8 entries, each with a HiddenObject component, since Start indexes 0 to 7
	/// directly.
	/// </summary>
	public GameObject[] hiddenObjectsInThisGame;
	List<string> keys; // < - for random mode
	
	string clickedOn;
	string key;
	string value;
	string test;

	/// <summary>
	/// 10000 points per find, passed to AddScore.
	/// </summary>
	int pointsPerObject;
	
	AnimatorStateInfo stateInfo;
	
	void Start () 
	{
		clickedOn = key = value = string.Empty;
		pointsPerObject = 10000;

		// Translated words are set here so that StartGame can copy them into the dictionary after
		// the delay.
		hiddenObjectsInThisGame[0].GetComponent<HiddenObject>().translatedWord = LanguageManager.coffeePot;
		hiddenObjectsInThisGame[1].GetComponent<HiddenObject>().translatedWord = LanguageManager.drum;
		hiddenObjectsInThisGame[2].GetComponent<HiddenObject>().translatedWord = LanguageManager.donut;
		hiddenObjectsInThisGame[3].GetComponent<HiddenObject>().translatedWord = LanguageManager.cookies;
		hiddenObjectsInThisGame[4].GetComponent<HiddenObject>().translatedWord = LanguageManager.coconut;
		hiddenObjectsInThisGame[5].GetComponent<HiddenObject>().translatedWord = LanguageManager.cocktail;
		hiddenObjectsInThisGame[6].GetComponent<HiddenObject>().translatedWord = LanguageManager.alarmClock;
		hiddenObjectsInThisGame[7].GetComponent<HiddenObject>().translatedWord = LanguageManager.chickenDrums;
		
		// Delayed by gameController.startGameTime seconds; setup happens only if the game number
		// is 3 at that moment.
		Invoke("StartGame", gameController.startGameTime);
	}

	void StartGame()
	{
		if (GeneralSettings.gameNumberInLevel[3] == 3) 
		{
			Variables.startGame = true;
			
			for (int i = 0; i < hiddenObjectsInThisGame.Length; i++) 
			{
				// Every object's collider is switched off before the controller's EnableCollider
				// calls.
				hiddenObjectsInThisGame[i].collider2D.enabled = false;
			}
			
			gameController.hiddenObjectsDictionary = new Dictionary<string, string>(hiddenObjectsInThisGame.Length);

			for (int i = 0; i < hiddenObjectsInThisGame.Length; i++) 
			{
				// Duplicate hiddenObjectName values make Add throw ArgumentException.
				gameController.hiddenObjectsDictionary.Add(hiddenObjectsInThisGame[i].GetComponent<HiddenObject>().hiddenObjectName, hiddenObjectsInThisGame[i].GetComponent<HiddenObject>().translatedWord);
			}

			gameController.hiddenObjectsDictionary = Randomness.ShuffleStringsDictionary(gameController.hiddenObjectsDictionary);

			// Every shuffled key is kept and nothing is trimmed, so the dictionary holds all eight
			// objects.
			keys = new List<string>(gameController.hiddenObjectsDictionary.Keys);
			
			// Labels take the first four shuffled words; keys[3] needs at least four objects.
			gameController.items.item1text.text = gameController.hiddenObjectsDictionary[keys[0]];
			gameController.items.item2text.text = gameController.hiddenObjectsDictionary[keys[1]];
			gameController.items.item3text.text = gameController.hiddenObjectsDictionary[keys[2]];
			gameController.items.item4text.text = gameController.hiddenObjectsDictionary[keys[3]];
			
			for (int i = 0; i < 4; i++) 
			{
				// Four calls, the same count as the labels set above.
				gameController.EnableCollider();
			}
		}
	}

	void Update () 
	{
		if (Variables.startGame)
		{
			FindHiddenObjects();
			Win();
			
			// Still runs in the frame Win clears startGame.
			gameController.PauseGameOnFiveWrongAnswers();
		}
	}

	void Win()
	{
		// Eight equals the object count, so the win fires once every object is found; clearing
		// startGame keeps Update from granting the rewards twice.
		if (GeneralSettings.gameNumberInLevel[3] == 3 && gameController.numberOfHiddenObjects == 8)
		{
			//no more finding hidden objects!:
			Variables.startGame = false;
		
			Invoke("CallFinishLevelHolder", 1.1f);
		
			// Advances 3 to 4, after which this script's StartGame and FindHiddenObjects checks no
			// longer pass.
			GeneralSettings.gameNumberInLevel[3]++;
			GeneralSettings.coins += GeneralSettings.coinsAddedOnEndOfLevel;
			GeneralSettings.points[3] += gameController.pointsSum;
		
			// Stored under the same keys the in-memory values belong to; Save writes them
			// immediately.
			PlayerPrefs.SetInt("levelThreeGameNumber", GeneralSettings.gameNumberInLevel[3]); 
			PlayerPrefs.SetInt("coins", GeneralSettings.coins);
			PlayerPrefs.SetInt("pointsInLevelThree", GeneralSettings.points[3]);
			PlayerPrefs.Save();
		}
	}

	void CallFinishLevelHolder()
	{
		gameController.ResetCombo();
		gameController.menuManager.ShowMenu(gameController.menus.highScoreMenu);
		// DontRequireReceiver suppresses the error when no receiver method exists.
		gameController.scripts.highScoreScript.SendMessage ("FinishHolderInHighScoreMenu", SendMessageOptions.DontRequireReceiver);
	}

	void FindHiddenObjects()
	{
		if (GeneralSettings.gameNumberInLevel[3] == 3) 
		{
			if (Input.GetMouseButtonDown(0))
			{	
				// Both strings come from the same raycast at the same mouse position and are
				// compared below.
				clickedOn = gameController.RaycastFunct2D(Input.mousePosition);
				string result = gameController.RaycastFunct2D(Input.mousePosition);

				if (clickedOn.Equals(result))
				{
					// Background is a miss; Buttons and BuyCoins return early and skip ComboByTime
					// this frame; any other name is a find.
					if (result.Equals("Background")) 
					{
						gameController.WrongAnswer();
					}

					else if (result.Equals("Buttons") || result.Equals("BuyCoins")) 
					{
						//button was pressed, don't continue:
						return;
					}

					else 
					{
						// GameObject.Find returns null when the name or its AnimationHolder child
						// is absent, which would throw here.
						GameObject.Find(result + "/AnimationHolder").animation.Play();
							
						SetBingo(result);

						// Collider off, find count up by one, points added.
						GameObject.Find(result).collider2D.enabled = false;
						gameController.numberOfHiddenObjects++;
						gameController.AddScore(pointsPerObject);
							
						key = GameObject.Find(result).GetComponent<HiddenObject>().hiddenObjectName;
						value = GameObject.Find(result).GetComponent<HiddenObject>().translatedWord;
						gameController.ChangeObjectInList(key, value);
						gameController.FillCombo();
							
						gameController.ResetWrongAnswers();
						gameController.DisableHint();
					}
				}
			}
			
			// Runs each frame while this is game 3.
			gameController.ComboByTime();
		}
	}

	void SetBingo(string result)
	{
		stateInfo = gameController.bingos.bingoAnimator.GetCurrentAnimatorStateInfo(0);
		
		// A bingo already playing is restarted from time 0 before the state is played again.
		if (stateInfo.nameHash == gameController.bingos.bingoStateHash)
		{
			gameController.bingos.bingoAnimator.Play(gameController.bingos.bingoStateHash, -1, 0f);
		}

		gameController.bingos.bingoAnimator.Play(gameController.bingos.bingoStateHash);
		gameController.bingos.bingo.transform.position = GameObject.Find(result).transform.position;


		// The first true flag, checked from 2x to 6x, names the label; none gives X1.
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
