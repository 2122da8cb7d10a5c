/*
 * Runs the sixth hidden-object game of level three. Start gives each of 31 scene objects a
 * localized word and schedules StartGame; when level three's game number is 6, StartGame builds a
 * shuffled name-to-word dictionary on the shared controller and cuts it to 12 entries. Each frame
 * while Variables.startGame is set, Update handles clicks, checks for the win and lets the
 * controller pause after wrong answers. A click on any other named object plays its animation,
 * shows the bingo marker with the combo multiplier, disables its collider and reports the find to
 * the controller. Twelve finds end play, add coins and points, and save them to PlayerPrefs.
 */
using UnityEngine;
using System.Linq;
using System.Collections.Generic;

public class LevelThreeGameSix : MonoBehaviour 
{
	public GameControllerLevelThree gameController;

	/// <summary>
	/// Must hold at least 31 objects, each with a HiddenObject component, because Start writes
	/// indices 0 to 30 directly and throws on a shorter array or a missing component.
	/// </summary>
	public GameObject[] hiddenObjectsInThisGame;
	List<string> keys; // < - for random mode

	/// <summary>
	/// Filled from the same raycast as result in FindHiddenObjects and compared with it before a
	/// click is handled.
	/// </summary>
	string clickedOn;
	string key;
	string value;
	string test;

	/// <summary>
	/// Score handed to gameController.AddScore for each find; set to 10000 in Start.
	/// </summary>
	int pointsPerObject;
	
	/// <summary>
	/// Reused by SetBingo to read the bingo animator's current state on layer 0.
	/// </summary>
	AnimatorStateInfo stateInfo;
	
	void Start () 
	{
		clickedOn = key = value = string.Empty;
		pointsPerObject = 10000;

		// Words are assigned here, before the delayed StartGame reads translatedWord into the
		// dictionary; each index ties one array slot to one word, so reordering the array changes
		// which object carries which word.
		hiddenObjectsInThisGame[0].GetComponent<HiddenObject>().translatedWord = LanguageManager.saltAndPepper;
		hiddenObjectsInThisGame[1].GetComponent<HiddenObject>().translatedWord = LanguageManager.rag;
		hiddenObjectsInThisGame[2].GetComponent<HiddenObject>().translatedWord = LanguageManager.rollingPin;
		hiddenObjectsInThisGame[3].GetComponent<HiddenObject>().translatedWord = LanguageManager.orange;
		hiddenObjectsInThisGame[4].GetComponent<HiddenObject>().translatedWord = LanguageManager.mask;
		hiddenObjectsInThisGame[5].GetComponent<HiddenObject>().translatedWord = LanguageManager.knife;
		hiddenObjectsInThisGame[6].GetComponent<HiddenObject>().translatedWord = LanguageManager.magentaTeapot;
		hiddenObjectsInThisGame[7].GetComponent<HiddenObject>().translatedWord = LanguageManager.juice;
		hiddenObjectsInThisGame[8].GetComponent<HiddenObject>().translatedWord = LanguageManager.hamburger;
		hiddenObjectsInThisGame[9].GetComponent<HiddenObject>().translatedWord = LanguageManager.grapes;
		hiddenObjectsInThisGame[10].GetComponent<HiddenObject>().translatedWord = LanguageManager.glasses;
		hiddenObjectsInThisGame[11].GetComponent<HiddenObject>().translatedWord = LanguageManager.garbageCan;
		hiddenObjectsInThisGame[12].GetComponent<HiddenObject>().translatedWord = LanguageManager.fork;
		hiddenObjectsInThisGame[13].GetComponent<HiddenObject>().translatedWord = LanguageManager.fish;
		hiddenObjectsInThisGame[14].GetComponent<HiddenObject>().translatedWord = LanguageManager.fan;
		hiddenObjectsInThisGame[15].GetComponent<HiddenObject>().translatedWord = LanguageManager.recipe;
		hiddenObjectsInThisGame[16].GetComponent<HiddenObject>().translatedWord = LanguageManager.pizza;
		hiddenObjectsInThisGame[17].GetComponent<HiddenObject>().translatedWord = LanguageManager.coffeePot;
		hiddenObjectsInThisGame[18].GetComponent<HiddenObject>().translatedWord = LanguageManager.drum;
		hiddenObjectsInThisGame[19].GetComponent<HiddenObject>().translatedWord = LanguageManager.donut;
		hiddenObjectsInThisGame[20].GetComponent<HiddenObject>().translatedWord = LanguageManager.cookies;
		hiddenObjectsInThisGame[21].GetComponent<HiddenObject>().translatedWord = LanguageManager.coconut;
		hiddenObjectsInThisGame[22].GetComponent<HiddenObject>().translatedWord = LanguageManager.cocktail;
		hiddenObjectsInThisGame[23].GetComponent<HiddenObject>().translatedWord = LanguageManager.alarmClock;
		hiddenObjectsInThisGame[24].GetComponent<HiddenObject>().translatedWord = LanguageManager.chickenDrums;
		hiddenObjectsInThisGame[25].GetComponent<HiddenObject>().translatedWord = LanguageManager.cheese;
		hiddenObjectsInThisGame[26].GetComponent<HiddenObject>().translatedWord = LanguageManager.cauliflower;
		hiddenObjectsInThisGame[27].GetComponent<HiddenObject>().translatedWord = LanguageManager.carrots;
		hiddenObjectsInThisGame[28].GetComponent<HiddenObject>().translatedWord = LanguageManager.broom;
		hiddenObjectsInThisGame[29].GetComponent<HiddenObject>().translatedWord = LanguageManager.boxingGlove;
		hiddenObjectsInThisGame[30].GetComponent<HiddenObject>().translatedWord = LanguageManager.books;

		// StartGame runs once, startGameTime seconds later, and does nothing unless level three's
		// game number is 6 by then.
		Invoke("StartGame", gameController.startGameTime);
	}

	void StartGame()
	{
		if (GeneralSettings.gameNumberInLevel[3] == 6) 
		{
			Variables.startGame = true;
			
			for (int i = 0; i < hiddenObjectsInThisGame.Length; i++) 
			{
				// All colliders are switched off first, before the controller's EnableCollider
				// calls below.
				hiddenObjectsInThisGame[i].collider2D.enabled = false;
			}
			
			// A fresh dictionary replaces the controller's previous one; Add throws
			// ArgumentException if two objects share a hiddenObjectName.
			gameController.hiddenObjectsDictionary = new Dictionary<string, string>(hiddenObjectsInThisGame.Length);

			for (int i = 0; i < hiddenObjectsInThisGame.Length; i++) 
			{
				gameController.hiddenObjectsDictionary.Add(hiddenObjectsInThisGame[i].GetComponent<HiddenObject>().hiddenObjectName, hiddenObjectsInThisGame[i].GetComponent<HiddenObject>().translatedWord);
			}

			// Shuffling decides which objects survive the cut below, because the first 12 keys in
			// shuffled order are the ones kept.
			gameController.hiddenObjectsDictionary = Randomness.ShuffleStringsDictionary(gameController.hiddenObjectsDictionary);

			keys = new List<string>(gameController.hiddenObjectsDictionary.Keys);
			
			//for the random mode, don't show all items, subtract some items:
			for (int i = keys.Count - 1; i >= 12; i--)
			{
				// Removing from the end backward keeps the lower indices stable: with 31 keys,
				// indices 30 down to 12 go and 12 remain. With 12 or fewer keys the loop body
				// never runs.
				keys.RemoveAt(i);
			}
			
			// Except yields the dropped names, 19 of them with 31 objects. ToList copies them
			// first, because removing entries while enumerating the dictionary's Keys would throw
			// InvalidOperationException. Afterwards the dictionary holds the same 12 entries as
			// keys, the count Win waits for.
			var query = gameController.hiddenObjectsDictionary.Keys.Except(keys).ToList();
			foreach (string word in query)
			{
				gameController.hiddenObjectsDictionary.Remove(word);
			}
			
			// The four item labels show the words of the first four shuffled keys; with fewer than
			// four keys, keys[3] would throw.
			gameController.items.item1text.text = gameController.hiddenObjectsDictionary[keys[0]];
			gameController.items.item2text.text = gameController.hiddenObjectsDictionary[keys[1]];
			gameController.items.item3text.text = gameController.hiddenObjectsDictionary[keys[2]];
			gameController.items.item4text.text = gameController.hiddenObjectsDictionary[keys[3]];
			
			for (int i = 0; i < 4; i++) 
			{
				// Called four times, the same count as the labels filled above.
				gameController.EnableCollider();
			}
		}
	}


	void Update () 
	{
		// Win clears Variables.startGame, which halts input handling, the win check and the pause
		// check together from the next frame.
		if (Variables.startGame)
		{
			FindHiddenObjects();
			Win();
			
			// Runs after Win, so it is still called in the frame the last object is found.
			gameController.PauseGameOnFiveWrongAnswers();
		}
	}

	void Win()
	{
		// Polled every frame; 12 matches the number of entries kept in StartGame. Clearing
		// startGame right away stops Update from granting the rewards again.
		if (GeneralSettings.gameNumberInLevel[3] == 6 && gameController.numberOfHiddenObjects == 12)
		{
			//no more finding hidden objects!:
			Variables.startGame = false;
		
			// The high score menu follows 1.1 seconds later through Invoke, while the rewards
			// below apply at once.
			Invoke("CallFinishLevelHolder", 1.1f);
		
			// For this game the stored number is set to 6, so the saved progress still names game
			// 6.
			GeneralSettings.gameNumberInLevel[3] = 6;
			// Coins and level-three points change in memory first; the PlayerPrefs calls then
			// store them, and Save writes them out immediately.
			GeneralSettings.coins += GeneralSettings.coinsAddedOnEndOfLevel;
			GeneralSettings.points[3] += gameController.pointsSum;
		
			PlayerPrefs.SetInt("levelThreeGameNumber", GeneralSettings.gameNumberInLevel[3]); 
			PlayerPrefs.SetInt("coins", GeneralSettings.coins);
			PlayerPrefs.SetInt("pointsInLevelThree", GeneralSettings.points[3]);
			PlayerPrefs.Save();
		}
	}

	void CallFinishLevelHolder()
	{
		// Reached only through the delayed Invoke in Win. DontRequireReceiver means no error is
		// raised if highScoreScript has no FinishHolderInHighScoreMenu method.
		gameController.ResetCombo();
		gameController.menuManager.ShowMenu(gameController.menus.highScoreMenu);
		gameController.scripts.highScoreScript.SendMessage ("FinishHolderInHighScoreMenu", SendMessageOptions.DontRequireReceiver);
	}

	void FindHiddenObjects()
	{
		if (GeneralSettings.gameNumberInLevel[3] == 6) 
		{
			// GetMouseButtonDown is true only in the frame the button goes down, so a held press
			// is handled once.
			if (Input.GetMouseButtonDown(0))
			{	
				// Both values come from identical raycasts at the same mouse position.
				clickedOn = gameController.RaycastFunct2D(Input.mousePosition);
				string result = gameController.RaycastFunct2D(Input.mousePosition);

				if (clickedOn.Equals(result))
				{
					// A Background hit counts as a wrong answer. The Buttons and BuyCoins branch
					// returns early, which also skips ComboByTime for that frame.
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
						// Any other name is treated as a found object. GameObject.Find returns
						// null if the object or its AnimationHolder child is absent, and the
						// member access then throws.
						GameObject.Find(result + "/AnimationHolder").animation.Play();
							
						SetBingo(result);

						// The object's collider is switched off, then the count that Win checks
						// rises by one and 10000 points go to AddScore.
						GameObject.Find(result).collider2D.enabled = false;
						gameController.numberOfHiddenObjects++;
						gameController.AddScore(pointsPerObject);
							
						key = GameObject.Find(result).GetComponent<HiddenObject>().hiddenObjectName;
						value = GameObject.Find(result).GetComponent<HiddenObject>().translatedWord;
						// The object's name and translated word are passed to the controller
						// before the combo, wrong-answer and hint calls.
						gameController.ChangeObjectInList(key, value);
						gameController.FillCombo();
							
						gameController.ResetWrongAnswers();
						gameController.DisableHint();
					}
				}
			}
			
			// Runs every frame of this game, whether or not there was a click, except frames where
			// a button click returned early.
			gameController.ComboByTime();
		}
	}

	void SetBingo(string result)
	{
		stateInfo = gameController.bingos.bingoAnimator.GetCurrentAnimatorStateInfo(0);
		
		// If the bingo state is already current, Play at normalized time 0 restarts it from the
		// beginning, so a quick second find replays the effect.
		if (stateInfo.nameHash == gameController.bingos.bingoStateHash)
		{
			gameController.bingos.bingoAnimator.Play(gameController.bingos.bingoStateHash, -1, 0f);
		}

		gameController.bingos.bingoAnimator.Play(gameController.bingos.bingoStateHash);
		// The bingo marker moves to the clicked object's world position.
		gameController.bingos.bingo.transform.position = GameObject.Find(result).transform.position;


		// Flags are tested from 2x upward and the first true one sets the label: with combo2x and
		// combo4x both true it reads X2, and with none set it reads X1.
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
