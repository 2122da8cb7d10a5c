/*
 * Runs one hidden-object round that only proceeds when the third entry of world2GameNumberInLevel
 * is 6. Start gives thirty scene objects their localized words and schedules StartGame after the
 * controller's start delay. StartGame fills the controller's name-to-word dictionary, shuffles it,
 * keeps twelve entries and writes the first four words into the item labels. Each frame, Update
 * handles a click through FindHiddenObjects, then checks Win and the wrong-answer pause. A correct
 * click plays the effects via SetBingo, scores the object and reports it to the controller; at
 * twelve finds, Win stores coins and points and opens the high-score menu after a delay.
 */
using UnityEngine;
using System.Linq;
using System.Collections.Generic;

public class LevelSevenGameSix : MonoBehaviour 
{	
	public GameControllerLevelSeven gameController;
	/// <summary>
	/// Scene objects carrying a HiddenObject component; Start indexes them 0 to 29, so the array
	/// needs at least thirty entries.
	/// </summary>
	public GameObject[] hiddenObjectsInThisGame;
		
	/// <summary>
	/// Names kept for this round after shuffling and trimming to twelve; the first four feed the
	/// visible item labels.
	/// </summary>
	private List<string> keys;	

	private string clickedOn, key, value, test;
	
	private int pointsPerObject;
		
	/// <summary>
	/// Reused by SetBingo to read the bingo animator's current state on layer 0.
	/// </summary>
	private AnimatorStateInfo stateInfo;
	
	void Start() 
	{
		clickedOn = key = value = string.Empty;

		pointsPerObject = 10000;

		// Each index gets a fixed LanguageManager word, so the order of the array in the scene
		// decides which word belongs to which object.
		hiddenObjectsInThisGame[0].GetComponent<HiddenObject>().translatedWord = LanguageManager.racquet;
		hiddenObjectsInThisGame[1].GetComponent<HiddenObject>().translatedWord = LanguageManager.pizza;
		hiddenObjectsInThisGame[2].GetComponent<HiddenObject>().translatedWord = LanguageManager.penguin;
		hiddenObjectsInThisGame[3].GetComponent<HiddenObject>().translatedWord = LanguageManager.redBellPepper;
		hiddenObjectsInThisGame[4].GetComponent<HiddenObject>().translatedWord = LanguageManager.owl;
		hiddenObjectsInThisGame[5].GetComponent<HiddenObject>().translatedWord = LanguageManager.oldRadio;
		hiddenObjectsInThisGame[6].GetComponent<HiddenObject>().translatedWord = LanguageManager.octopus;
		hiddenObjectsInThisGame[7].GetComponent<HiddenObject>().translatedWord = LanguageManager.mixer;
		hiddenObjectsInThisGame[8].GetComponent<HiddenObject>().translatedWord = LanguageManager.microscope;
		hiddenObjectsInThisGame[9].GetComponent<HiddenObject>().translatedWord = LanguageManager.padlock;
		hiddenObjectsInThisGame[10].GetComponent<HiddenObject>().translatedWord = LanguageManager.orangeJuice;
		hiddenObjectsInThisGame[11].GetComponent<HiddenObject>().translatedWord = LanguageManager.hamburger;
		hiddenObjectsInThisGame[12].GetComponent<HiddenObject>().translatedWord = LanguageManager.greenBottle;
		hiddenObjectsInThisGame[13].GetComponent<HiddenObject>().translatedWord = LanguageManager.deskGlobe;
		hiddenObjectsInThisGame[14].GetComponent<HiddenObject>().translatedWord = LanguageManager.carp;
		hiddenObjectsInThisGame[15].GetComponent<HiddenObject>().translatedWord = LanguageManager.paint;
		hiddenObjectsInThisGame[16].GetComponent<HiddenObject>().translatedWord = LanguageManager.dice;
		hiddenObjectsInThisGame[17].GetComponent<HiddenObject>().translatedWord = LanguageManager.cookingCap;
		hiddenObjectsInThisGame[18].GetComponent<HiddenObject>().translatedWord = LanguageManager.clothesHanger;
		hiddenObjectsInThisGame[19].GetComponent<HiddenObject>().translatedWord = LanguageManager.clock;
		hiddenObjectsInThisGame[20].GetComponent<HiddenObject>().translatedWord = LanguageManager.candyCane;
		hiddenObjectsInThisGame[21].GetComponent<HiddenObject>().translatedWord = LanguageManager.candle;
		hiddenObjectsInThisGame[22].GetComponent<HiddenObject>().translatedWord = LanguageManager.cactus;
		hiddenObjectsInThisGame[23].GetComponent<HiddenObject>().translatedWord = LanguageManager.butterfly;
		hiddenObjectsInThisGame[24].GetComponent<HiddenObject>().translatedWord = LanguageManager.bread;
		hiddenObjectsInThisGame[25].GetComponent<HiddenObject>().translatedWord = LanguageManager.blueCheese;
		hiddenObjectsInThisGame[26].GetComponent<HiddenObject>().translatedWord = LanguageManager.blueBottle;
		hiddenObjectsInThisGame[27].GetComponent<HiddenObject>().translatedWord = LanguageManager.bird;
		hiddenObjectsInThisGame[28].GetComponent<HiddenObject>().translatedWord = LanguageManager.bananas;
		hiddenObjectsInThisGame[29].GetComponent<HiddenObject>().translatedWord = LanguageManager.apple; 

		// Within this script Variables.startGame is set only in StartGame, so Update does nothing
		// here until this delay has passed.
		Invoke("StartGame", gameController.startGameTime);
	}
	
	private void StartGame()
	{		
		// When another round is current, the scheduled call does nothing.
		if (GeneralSettings.world2GameNumberInLevel[2] == 6)
		{
			Variables.startGame = true;
			
			// Every collider starts disabled, so no object can be hit by a 2D raycast until one is
			// enabled again.
			for (int i = 0; i < hiddenObjectsInThisGame.Length; i++)
			{
				hiddenObjectsInThisGame[i].collider2D.enabled = false;
			}

			gameController.hiddenObjectsDictionary = new Dictionary<string, string>(hiddenObjectsInThisGame.Length);
			
			for (int i = 0; i < hiddenObjectsInThisGame.Length; i++)
			{
				// Keys are hiddenObjectName values; Dictionary.Add throws ArgumentException if two
				// objects share a name, stopping StartGame before any label is set.
				gameController.hiddenObjectsDictionary.Add(hiddenObjectsInThisGame[i].GetComponent<HiddenObject>().hiddenObjectName, hiddenObjectsInThisGame[i].GetComponent<HiddenObject>().translatedWord);
			}
			
			// The result replaces the controller's dictionary; the order of its keys, read next,
			// decides which twelve objects are in play.
			gameController.hiddenObjectsDictionary = Randomness.ShuffleStringsDictionary(gameController.hiddenObjectsDictionary);
			
			keys = new List<string>(gameController.hiddenObjectsDictionary.Keys);	
			
			// Removing from the end down to index 12 keeps the first twelve shuffled names without
			// shifting indexes still to be visited; with thirty objects, indexes 29 to 12 go, 18
			// removals.
			for (int i = keys.Count - 1; i >= 12; i--)
			{
				keys.RemoveAt(i);
			}
			
			// The names no longer in keys are copied into a list first, because removing from the
			// dictionary while enumerating its Keys would throw.
			var droppedKeys = gameController.hiddenObjectsDictionary.Keys.Except(keys).ToList();
			
			foreach (var droppedKey in droppedKeys)
			{
				gameController.hiddenObjectsDictionary.Remove(droppedKey);
			}

			// The first four kept names fill the four labels with their translated words, which
			// needs at least four entries.
			gameController.items.item1text.text = gameController.hiddenObjectsDictionary[keys[0]];
			gameController.items.item2text.text = gameController.hiddenObjectsDictionary[keys[1]];				
			gameController.items.item3text.text = gameController.hiddenObjectsDictionary[keys[2]];						
			gameController.items.item4text.text = gameController.hiddenObjectsDictionary[keys[3]];
			
			// EnableCollider is called four times, the same count as the labels just filled.
			for (int i = 0; i < 4; i++)
			{
				gameController.EnableCollider();
			}
		}
	}
	
	private void Update()
	{
		// FindHiddenObjects runs first, so a click that raises numberOfHiddenObjects lets Win end
		// the round in the same frame, before the wrong-answer pause is checked.
		if (Variables.startGame)
		{
			FindHiddenObjects();
			
			Win ();

			gameController.PauseGameOnFiveWrongAnswers();
		}
	}
	
	private void Win()
	{
		// Twelve is the size the dictionary was trimmed to in StartGame.
		if (GeneralSettings.world2GameNumberInLevel[2] == 6 && gameController.numberOfHiddenObjects == 12)
		{		
			// Clearing the flag first stops Update, so Win cannot run again and add coins a second
			// time on later frames.
			Variables.startGame = false;
			
			Invoke("CallFinishLevelHolder", 1.1f);
			
			// The game number is set to 6 rather than incremented, so the saved value for this
			// level stays at this round.
			GeneralSettings.world2GameNumberInLevel[2] = 6;			
			GeneralSettings.coins += GeneralSettings.coinsAddedOnEndOfLevel;
			GeneralSettings.world2Points[2] += gameController.pointsSum;
			
			// PlayerPrefs.Save writes the progress out at once, before the delayed menu appears.
			PlayerPrefs.SetInt("levelSevenGameNumber", GeneralSettings.world2GameNumberInLevel[2]);
			PlayerPrefs.SetInt("coins", GeneralSettings.coins);
			PlayerPrefs.SetInt("pointsInLevelSeven", GeneralSettings.world2Points[2]);
			PlayerPrefs.Save();
		}
	}
	
	/// <summary>
	/// Called through Invoke from Win; SendMessage calls FinishHolderInHighScoreMenu by name on the
	/// high-score script's GameObject.
	/// </summary>
	private void CallFinishLevelHolder()
	{
		gameController.ResetCombo();
		
		gameController.menuManager.ShowMenu(gameController.menus.highScoreMenu);
		
		gameController.scripts.highScoreScript.SendMessage("FinishHolderInHighScoreMenu");
	}
	
	private void FindHiddenObjects()
	{
		if (GeneralSettings.world2GameNumberInLevel[2] == 6)
		{
			if (Input.GetMouseButtonDown(0))
			{
				// Both raycasts use the same mouse position in the same frame; the click is
				// handled only when their names match.
				clickedOn = gameController.RaycastFunct2D(Input.mousePosition);

				string result = gameController.RaycastFunct2D(Input.mousePosition);

				if (clickedOn.Equals(result))
				{
					// A hit on Background counts as a wrong answer, Buttons is ignored, and any
					// other name is treated as a found hidden object.
					if (result.Equals("Background"))
					{
						gameController.WrongAnswer();
					}
					else
					{
						if (result.Equals("Buttons"))
						{
							// This return also skips ComboByTime for this frame.
							return;
						}
						else
						{
							// Expects the hit object to have a child at AnimationHolder with a
							// legacy Animation component.
							GameObject.Find(result + "/AnimationHolder").animation.Play();

							SetBingo(result);								
							
							// Disabling the collider keeps the same object from being counted
							// twice.
							GameObject.Find(result).collider2D.enabled = false;
							gameController.numberOfHiddenObjects += 1;							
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
			}
			// Runs on every frame of this round, clicked or not, except when the click hit
			// Buttons.
			gameController.ComboByTime();
		}
	}
	
	/// <summary>
	/// Moves the shared bingo effect to the found object, restarts its animation and labels it with
	/// the current combo multiplier.
	/// </summary>
	private void SetBingo(string result)
	{
		stateInfo = gameController.bingos.bingoAnimator.GetCurrentAnimatorStateInfo(0);
		
		// If the animator is already in the bingo state, Play at normalized time 0 rewinds it, so
		// a quick second find restarts the effect from its start.
		if (stateInfo.nameHash == gameController.bingos.bingoStateHash)
		{
			gameController.bingos.bingoAnimator.Play(gameController.bingos.bingoStateHash, -1, 0f);
		}
		
		gameController.bingos.bingoAnimator.Play(gameController.bingos.bingoStateHash);
		gameController.bingos.bingo.transform.position = GameObject.Find(result).transform.position;
		
		// The first true flag in the order 2x to 6x picks the label; with none set it reads X1.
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
