/*
 * Runs the six-object round of level four that reacts only while
 * GeneralSettings.gameNumberInLevel[5] equals 2. Start assigns the localized words and schedules
 * StartGame after the controller's startGameTime. StartGame builds and reorders the controller's
 * dictionary from all six objects and shows four of the words. Update processes clicks and the win
 * check while Variables.startGame is true. Finding all six advances the saved game number to 3,
 * stores coins and points, and opens the high-score menu 1.1 seconds later.
 */
using UnityEngine;
using System.Collections.Generic;

public class LevelFourGameTwo : MonoBehaviour {

	public GameControllerLevelFour gameController;
	/// <summary>
	/// Needs six entries, each with a HiddenObject component, since Start indexes 0 through 5.
	/// </summary>
	public GameObject[] hiddenObjectsInThisGame;
	
	List<string> keys;
	
	string clickedOn, key, value, test;
	
	int pointsPerObject;

	AnimatorStateInfo stateInfo;

	void Start () {
	
		clickedOn = key = value = string.Empty;
		
		pointsPerObject = 10000;
		
		// Assigned before StartGame reads translatedWord into the dictionary.
		hiddenObjectsInThisGame[0].GetComponent<HiddenObject>().translatedWord = LanguageManager.butterfly;
		hiddenObjectsInThisGame[1].GetComponent<HiddenObject>().translatedWord = LanguageManager.bunny;
		hiddenObjectsInThisGame[2].GetComponent<HiddenObject>().translatedWord = LanguageManager.bottle;
		hiddenObjectsInThisGame[3].GetComponent<HiddenObject>().translatedWord = LanguageManager.blueberry;
		hiddenObjectsInThisGame[4].GetComponent<HiddenObject>().translatedWord = LanguageManager.bird;
		hiddenObjectsInThisGame[5].GetComponent<HiddenObject>().translatedWord = LanguageManager.corn;
		
		Invoke("StartGame", gameController.startGameTime);
	}
	
	void StartGame () {

		// Only a saved game number of 2 starts this round.
		if (GeneralSettings.gameNumberInLevel[5] == 2) {

			Variables.startGame = true;

			for (int i = 0; i < hiddenObjectsInThisGame.Length; i++) {
			
				hiddenObjectsInThisGame[i].collider2D.enabled = false;
			}
			
			// The dictionary is rebuilt each time, so earlier rounds' entries are dropped.
			gameController.hiddenObjectsDictionary = new Dictionary<string, string>(hiddenObjectsInThisGame.Length);
			
			for (int i = 0; i < hiddenObjectsInThisGame.Length; i++) {
			
				gameController.hiddenObjectsDictionary.Add(hiddenObjectsInThisGame[i].GetComponent<HiddenObject>().hiddenObjectName, 
					hiddenObjectsInThisGame[i].GetComponent<HiddenObject>().translatedWord);
			}
			
			// All six entries stay after reordering.
			gameController.hiddenObjectsDictionary = Randomness.ShuffleStringsDictionary(gameController.hiddenObjectsDictionary);
			
			keys = new List<string>(gameController.hiddenObjectsDictionary.Keys);

			// Needs at least four keys in the dictionary.
			gameController.items.item1text.text = gameController.hiddenObjectsDictionary[keys[0]];
			gameController.items.item2text.text = gameController.hiddenObjectsDictionary[keys[1]];
			gameController.items.item3text.text = gameController.hiddenObjectsDictionary[keys[2]];
			gameController.items.item4text.text = gameController.hiddenObjectsDictionary[keys[3]];
			
			for (int i = 0; i < 4; i++) {
			
				gameController.EnableCollider();
			}
		}
	}
	
	void Update () {
	
		if (Variables.startGame) {
		
			// The win check follows the click handling in the same frame.
			FindHiddenObjects();
			Win();
			gameController.PauseGameOnFiveWrongAnswers();
		}
	}
	
	void Win () {

		// Six matches the dictionary size, so every object must be found.
		if (GeneralSettings.gameNumberInLevel[5] == 2 && gameController.numberOfHiddenObjects == 6) {
		
			Variables.startGame = false;

			Invoke("CallFinishLevelHolder", 1.1f);
			
			// The index becomes 3, so this component stops reacting afterwards.
			GeneralSettings.gameNumberInLevel[5]++;
			
			GeneralSettings.coins += GeneralSettings.coinsAddedOnEndOfLevel;
			
			GeneralSettings.points[5] += gameController.pointsSum;
			
			// Persists the advanced index, coins and level points.
			PlayerPrefs.SetInt("levelFourGameNumber", GeneralSettings.gameNumberInLevel[5]);
			PlayerPrefs.SetInt("coins", GeneralSettings.coins);
			PlayerPrefs.SetInt("pointsInLevelFour", GeneralSettings.points[5]);
			PlayerPrefs.Save();
		}
	}

	void CallFinishLevelHolder () {

		gameController.ResetCombo();
		gameController.menuManager.ShowMenu(gameController.menus.highScoreMenu);
		gameController.scripts.highScoreScript.SendMessage("FinishHolderInHighScoreMenu", SendMessageOptions.DontRequireReceiver);
	}
	
	void FindHiddenObjects () {
	
		if (GeneralSettings.gameNumberInLevel[5] == 2) {
		
			// Only the frame the left button goes down starts a raycast.
			if (Input.GetMouseButtonDown(0)) {
			
				clickedOn = gameController.RaycastFunct2D(Input.mousePosition);
				string result = gameController.RaycastFunct2D(Input.mousePosition);
				
				// Both raycast names come from the same point and frame, and the find runs only
				// when they match.
				if (clickedOn.Equals(result)) {
				
					if (result.Equals("Background")) {
					
						gameController.WrongAnswer();
					}

					else {
					
						// Buttons hits return at once, and ComboByTime is skipped for that frame.
						if (result.Equals("Buttons")) {
							
							return;
						}
						
							else {
							
						// Expects a child named AnimationHolder that has an Animation component.
						GameObject.Find(result + "/AnimationHolder").animation.Play();
						
						SetBingo(result);
						
						// Disabling the collider blocks counting the object twice.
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
			}

			gameController.ComboByTime();
		}
	}
	
	void SetBingo (string result) {
	
		// Resets the bingo state to time 0 if it is already playing on layer 0.
		stateInfo = gameController.bingos.bingoAnimator.GetCurrentAnimatorStateInfo(0);
		
		if (stateInfo.nameHash == gameController.bingos.bingoStateHash) {
		
			gameController.bingos.bingoAnimator.Play(gameController.bingos.bingoStateHash, -1, 0f);
		}
		
		gameController.bingos.bingoAnimator.Play(gameController.bingos.bingoStateHash);
		// The bingo effect is placed on the found object.
		gameController.bingos.bingo.transform.position = GameObject.Find(result).transform.position;
		
		// The first true flag from 2x to 6x picks the text, and X1 is shown when none is set.
		if (gameController.combos.combo2x) {
		
			gameController.bingos.bingoMultiplierText.text = "X2";
		}
		
		else if (gameController.combos.combo3x) {
			
			gameController.bingos.bingoMultiplierText.text = "X3";
		}
		
		else if (gameController.combos.combo4x) {
			
			gameController.bingos.bingoMultiplierText.text = "X4";
		}
		
		else if (gameController.combos.combo5x) {
			
			gameController.bingos.bingoMultiplierText.text = "X5";
		}
		
		else if (gameController.combos.combo6x) {
			
			gameController.bingos.bingoMultiplierText.text = "X6";
		}
		
		else {
			
			gameController.bingos.bingoMultiplierText.text = "X1";
		}
	}
}
