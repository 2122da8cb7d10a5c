/*
 * Runs the sixth hidden-object round of level five. Start gives each of the thirty scene objects a
 * localized word and schedules StartGame after the controller's start delay. StartGame runs only
 * when the saved level-five game number is 6: it builds a name-to-word dictionary, shuffles it,
 * keeps twelve entries and shows the first four words. While the shared Variables.startGame flag
 * is set, Update handles clicks each frame, checks for the twelfth find and lets the controller
 * pause after wrong answers. Win then clears the flag and saves coins and points, and a delayed
 * call opens the high-score menu.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;

public class LevelFiveGameSix : MonoBehaviour {

	public GameControllerLevelFive gameController;
	public GameObject[] hiddenObjectsInThisGame;

	/// <summary>
	/// Key order copied from the shuffled dictionary; StartGame trims it to the twelve names kept
	/// for this round and reads the first four for the item texts.
	/// </summary>
	List<string> keys;

	private string clickedOn, key, value, test;
	/// <summary>
	/// Score handed to AddScore for each find, set once in Start.
	/// </summary>
	private int pointsPerObject;
	
	/// <summary>
	/// Layer 0 state of the bingo animator, read by SetBingo to tell whether the bingo state is
	/// already current.
	/// </summary>
	private AnimatorStateInfo stateInfo;
	
	
	void Start ()
	{
		clickedOn = key = value = string.Empty;
		pointsPerObject = 10000;
		
		
		// Each slot gets a fixed word by index, so the inspector array must hold at least thirty
		// objects in this order or indexing throws.
		hiddenObjectsInThisGame[0].GetComponent<HiddenObject>().translatedWord = LanguageManager.necktie;
		hiddenObjectsInThisGame[1].GetComponent<HiddenObject>().translatedWord = LanguageManager.mushroom;
		hiddenObjectsInThisGame[2].GetComponent<HiddenObject>().translatedWord = LanguageManager.moon;
		hiddenObjectsInThisGame[3].GetComponent<HiddenObject>().translatedWord = LanguageManager.milkshake;
		hiddenObjectsInThisGame[4].GetComponent<HiddenObject>().translatedWord = LanguageManager.mascara;
		hiddenObjectsInThisGame[5].GetComponent<HiddenObject>().translatedWord = LanguageManager.lollipop;
		hiddenObjectsInThisGame[6].GetComponent<HiddenObject>().translatedWord = LanguageManager.lipstick;
		hiddenObjectsInThisGame[7].GetComponent<HiddenObject>().translatedWord = LanguageManager.lion;
		hiddenObjectsInThisGame[8].GetComponent<HiddenObject>().translatedWord = LanguageManager.lamp;
		hiddenObjectsInThisGame[9].GetComponent<HiddenObject>().translatedWord = LanguageManager.kiwi;
		hiddenObjectsInThisGame[10].GetComponent<HiddenObject>().translatedWord = LanguageManager.jars;
		hiddenObjectsInThisGame[11].GetComponent<HiddenObject>().translatedWord = LanguageManager.guitar;
		hiddenObjectsInThisGame[12].GetComponent<HiddenObject>().translatedWord = LanguageManager.fruitBasket;
		hiddenObjectsInThisGame[13].GetComponent<HiddenObject>().translatedWord = LanguageManager.fork;
		hiddenObjectsInThisGame[14].GetComponent<HiddenObject>().translatedWord = LanguageManager.donut;
		hiddenObjectsInThisGame[15].GetComponent<HiddenObject>().translatedWord = LanguageManager.cookingGlove;
		hiddenObjectsInThisGame[16].GetComponent<HiddenObject>().translatedWord = LanguageManager.cookingCap;
		hiddenObjectsInThisGame[17].GetComponent<HiddenObject>().translatedWord = LanguageManager.cookies;
		hiddenObjectsInThisGame[18].GetComponent<HiddenObject>().translatedWord = LanguageManager.coffeeGrinder;
		hiddenObjectsInThisGame[19].GetComponent<HiddenObject>().translatedWord = LanguageManager.coffeeCup;
		hiddenObjectsInThisGame[20].GetComponent<HiddenObject>().translatedWord = LanguageManager.christmasCap;
		hiddenObjectsInThisGame[21].GetComponent<HiddenObject>().translatedWord = LanguageManager.chocolate;
		hiddenObjectsInThisGame[22].GetComponent<HiddenObject>().translatedWord = LanguageManager.calculator;
		hiddenObjectsInThisGame[23].GetComponent<HiddenObject>().translatedWord = LanguageManager.butterfly;
		hiddenObjectsInThisGame[24].GetComponent<HiddenObject>().translatedWord = LanguageManager.birdCage;
		hiddenObjectsInThisGame[25].GetComponent<HiddenObject>().translatedWord = LanguageManager.bell;
		hiddenObjectsInThisGame[26].GetComponent<HiddenObject>().translatedWord = LanguageManager.beachBall;
		hiddenObjectsInThisGame[27].GetComponent<HiddenObject>().translatedWord = LanguageManager.balloon;
		hiddenObjectsInThisGame[28].GetComponent<HiddenObject>().translatedWord = LanguageManager.axe;
		hiddenObjectsInThisGame[29].GetComponent<HiddenObject>().translatedWord = LanguageManager.apple;
		
		// Invoke finds the method by its name, so renaming StartGame would stop the round from
		// being set up.
		Invoke ("StartGame", gameController.startGameTime);
	}
	
	void StartGame ()
	{
		// Each level-five game script checks this, so only the one matching the saved game number
		// builds its round.
		if (GeneralSettings.gameNumberInLevel[(int)Levels.fiveLevel] == 6)
		{
			Variables.startGame = true;
			
			for (int i = 0; i < hiddenObjectsInThisGame.Length; i++)
			{
				hiddenObjectsInThisGame[i].collider2D.enabled = false;
			}
			
			// Capacity matches the object count; Add throws if two objects share a
			// hiddenObjectName.
			gameController.hiddenObjectsDictionary = new Dictionary <string, string> (hiddenObjectsInThisGame.Length);
			
			for (int i = 0; i < hiddenObjectsInThisGame.Length; i++)
			{
				gameController.hiddenObjectsDictionary.Add(hiddenObjectsInThisGame[i].GetComponent<HiddenObject>().hiddenObjectName,hiddenObjectsInThisGame[i].GetComponent<HiddenObject>().translatedWord);
			}
			
			gameController.hiddenObjectsDictionary = Randomness.ShuffleStringsDictionary (gameController.hiddenObjectsDictionary);
			
			keys = new List <string> (gameController.hiddenObjectsDictionary.Keys);
			
			// Removing from the end keeps the lower indices valid; with 30 keys, indices 29 down
			// to 12 go, leaving keys[0] to keys[11].
			for (int i = keys.Count - 1; i >= 12; i--)
			{
				keys.RemoveAt(i);
			}
			
			// Except yields the eighteen dropped names, and ToList copies them out so the
			// dictionary can be changed in the loop below without enumerating its own Keys.
			List <string> listToBeRemoved = gameController.hiddenObjectsDictionary.Keys.Except(keys).ToList();
			
			// The loop variable key hides the field of the same name; the field is not touched
			// here.
			foreach (var key in listToBeRemoved)
			{
				gameController.hiddenObjectsDictionary.Remove(key);
			}
			
			// The first four shuffled keys fill the four visible item slots, so the dictionary
			// needs at least four entries.
			gameController.items.item1text.text = gameController.hiddenObjectsDictionary[keys[0]];
			gameController.items.item2text.text = gameController.hiddenObjectsDictionary[keys[1]];
			gameController.items.item3text.text = gameController.hiddenObjectsDictionary[keys[2]];
			gameController.items.item4text.text = gameController.hiddenObjectsDictionary[keys[3]];
			
			// EnableCollider is called four times, the same count as the item texts just filled.
			for (int i = 0; i < 4; i++)
			{
				gameController.EnableCollider();
			}
		}
	}
	
	void Update()
	{
		// Variables.startGame is static and shared: StartGame sets it and Win clears it, so this
		// block stops once the round ends.
		if (Variables.startGame)
		{
			FindHiddenObjects ();
			// Win runs after FindHiddenObjects, so the click that makes the twelfth find is
			// counted in the same frame.
			Win ();
			gameController.PauseGameOnFiveWrongAnswers ();
		}
	}
	
	private void Win()
	{
		// Twelve matches the entries kept in StartGame.
		if (GeneralSettings.gameNumberInLevel[(int)Levels.fiveLevel] == 6 && gameController.numberOfHiddenObjects == 12)
		{
			// Clearing the flag makes this block run once, since Update stops calling Win; the
			// menu follows 1.1 seconds later through a name-based Invoke.
			Variables.startGame = false;
			Invoke ("CallFinishLevelHolder", 1.1f);
			
			// Here the game number is written back as 6 rather than incremented, so the saved
			// value stays 6.
			GeneralSettings.gameNumberInLevel[(int)Levels.fiveLevel] = 6;
			GeneralSettings.coins += GeneralSettings.coinsAddedOnEndOfLevel;
			GeneralSettings.points[(int)Levels.fiveLevel] += gameController.pointsSum;
			// The three PlayerPrefs keys hold game number, coins and level-five points; Save
			// writes them to storage at once.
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
		// With RequireReceiver, Unity logs an error if nothing on the high-score script's object
		// has a FinishHolderInHighScoreMenu method.
		gameController.scripts.highScoreScript.SendMessage("FinishHolderInHighScoreMenu", SendMessageOptions.RequireReceiver);
	}
	
	private void FindHiddenObjects()
	{
		if (GeneralSettings.gameNumberInLevel[(int)Levels.fiveLevel] == 6)
		{
			if (Input.GetMouseButtonDown (0)) 
			{
				// The result is a name: "Background", "Buttons", or otherwise an object name that
				// GameObject.Find is then used to locate.
				clickedOn = gameController.RaycastFunct2D(Input.mousePosition);
				string mouseResult = gameController.RaycastFunct2D(Input.mousePosition);
				
				if (clickedOn.Equals(mouseResult))
				{
					if (mouseResult.Equals("Background"))
					{
						gameController.WrongAnswer ();
					}
					
					else
					{
						if (mouseResult.Equals("Buttons"))
						{
							// Returning here also skips ComboByTime for this frame.
							return;
						}
						else
						{
							// play hiddenObject animation
							GameObject.Find(mouseResult + "/" + "AnimationHolder").animation.Play();
							// SetBingo looks the object up by the same name to place the bingo
							// marker on it.
							SetBingo (mouseResult);
							// disable found object so it cannot be clicked again
							GameObject.Find(mouseResult).collider2D.enabled = false;
							
							// Each find adds one to the count Win compares with twelve and passes
							// 10000 points to AddScore.
							gameController.numberOfHiddenObjects++;
							gameController.AddScore(pointsPerObject);
							
							// The found object's name and word come from its HiddenObject
							// component and go to ChangeObjectInList together.
							key = GameObject.Find(mouseResult).GetComponent<HiddenObject>().hiddenObjectName;
							value = GameObject.Find(mouseResult).GetComponent<HiddenObject>().translatedWord;
							gameController.ChangeObjectInList (key, value);
							
							gameController.FillCombo();
							// A find resets the wrong-answer tally and disables the hint.
							gameController.ResetWrongAnswers();
							gameController.DisableHint();
						}
					}
				}
			}
			// Runs every frame while this round is active, not only on clicks.
			gameController.ComboByTime();
		}
	}
	
	private void SetBingo(string result)
	{
		stateInfo = gameController.bingos.bingoAnimator.GetCurrentAnimatorStateInfo (0);
		
		// if trying to play animation while its playing play it again from zero, not one frame after
		if (stateInfo.nameHash	==	gameController.bingos.bingoStateHash)
		{
			// Normalized time 0 restarts the state from its first frame; layer -1 lets Unity use
			// the layer that holds that state.
			gameController.bingos.bingoAnimator.Play (gameController.bingos.bingoStateHash, -1, 0f);
		}
		
		// Without a normalized time, this call starts the bingo state when it was not already
		// current.
		gameController.bingos.bingoAnimator.Play (gameController.bingos.bingoStateHash);

		gameController.bingos.bingo.transform.position = GameObject.Find (result).transform.position;
		
		// Flags are tested from 2x upward and the first true one wins: with combo3x and combo5x
		// both set, the text reads "X3"; with none set, the else branch shows "X1".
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
