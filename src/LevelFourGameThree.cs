/*
 * Runs the eight-object round of level four that reacts only while
 * GeneralSettings.gameNumberInLevel[5] equals 3. Start sets the localized words and schedules
 * StartGame, which fills the controller's dictionary with all eight objects, reorders it and shows
 * the first four words. Update handles clicks, checks the win and lets the controller pause on
 * wrong answers while Variables.startGame is true. Finding all eight advances the saved game
 * number, banks coins and points and opens the high-score menu after 1.1 seconds.
 */
using UnityEngine;
using System.Collections.Generic;

public class LevelFourGameThree : MonoBehaviour {

	public GameControllerLevelFour gameController;
	/// <summary>
	/// Start indexes 0 through 7, so eight entries with HiddenObject components are needed.
	/// </summary>
	public GameObject[] hiddenObjectsInThisGame;
	
	List<string> keys;
	
	string clickedOn, key, value, test;
	
	int pointsPerObject;

	AnimatorStateInfo stateInfo;

	void Start () {
	
		clickedOn = key = value = string.Empty;
		
		pointsPerObject = 10000;
		
		// Set before StartGame copies translatedWord into the dictionary.
		hiddenObjectsInThisGame[0].GetComponent<HiddenObject>().translatedWord = LanguageManager.hammer;
		hiddenObjectsInThisGame[1].GetComponent<HiddenObject>().translatedWord = LanguageManager.flute;
		hiddenObjectsInThisGame[2].GetComponent<HiddenObject>().translatedWord = LanguageManager.fish;
		hiddenObjectsInThisGame[3].GetComponent<HiddenObject>().translatedWord = LanguageManager.eggplant;
		hiddenObjectsInThisGame[4].GetComponent<HiddenObject>().translatedWord = LanguageManager.cucumber;
		hiddenObjectsInThisGame[5].GetComponent<HiddenObject>().translatedWord = LanguageManager.cabbage;
		hiddenObjectsInThisGame[6].GetComponent<HiddenObject>().translatedWord = LanguageManager.butterfly;
		hiddenObjectsInThisGame[7].GetComponent<HiddenObject>().translatedWord = LanguageManager.bunny;
		
		Invoke("StartGame", gameController.startGameTime);
	}
	
	void StartGame () {

		// With any other saved game number this method does nothing.
		if (GeneralSettings.gameNumberInLevel[5] == 3) {

			Variables.startGame = true;
			
			for (int i = 0; i < hiddenObjectsInThisGame.Length; i++) {
			
				// Colliders start disabled; the controller's EnableCollider turns some back on
				// below.
				hiddenObjectsInThisGame[i].collider2D.enabled = false;
			}

			gameController.hiddenObjectsDictionary = new Dictionary<string, string>(hiddenObjectsInThisGame.Length);
			
			for (int i = 0; i < hiddenObjectsInThisGame.Length; i++) {
			
				// Add throws on a duplicate hiddenObjectName, so the eight names must differ.
				gameController.hiddenObjectsDictionary.Add(hiddenObjectsInThisGame[i].GetComponent<HiddenObject>().hiddenObjectName, 
					hiddenObjectsInThisGame[i].GetComponent<HiddenObject>().translatedWord);
			}
			
			// No entries are dropped here, so all eight stay in play.
			gameController.hiddenObjectsDictionary = Randomness.ShuffleStringsDictionary(gameController.hiddenObjectsDictionary);
			
			keys = new List<string>(gameController.hiddenObjectsDictionary.Keys);

			// Requires at least four keys in the dictionary.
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
	
		// Win is checked right after the click handling, in the same frame.
		if (Variables.startGame) {
		
			FindHiddenObjects();
			Win();
			gameController.PauseGameOnFiveWrongAnswers();
		}
	}
	
	void Win () {

		// Eight is the full dictionary, so every object must be found.
		if (GeneralSettings.gameNumberInLevel[5] == 3 && gameController.numberOfHiddenObjects == 8) {
			
			// Clearing the flag stops Update, so the win branch runs once.
			Variables.startGame = false;

			Invoke("CallFinishLevelHolder", 1.1f);
			
			// Moves the saved index from 3 to 4, after which this component's checks no longer
			// match.
			GeneralSettings.gameNumberInLevel[5]++;
			
			GeneralSettings.coins += GeneralSettings.coinsAddedOnEndOfLevel;
			
			GeneralSettings.points[5] += gameController.pointsSum;
			
			// Writes and flushes progress, coins and level points.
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
	
		if (GeneralSettings.gameNumberInLevel[5] == 3) {
		
			// The left-click press frame is the only time a raycast is made.
			if (Input.GetMouseButtonDown(0)) {
			
				clickedOn = gameController.RaycastFunct2D(Input.mousePosition);
				string result = gameController.RaycastFunct2D(Input.mousePosition);
				
				// Both names come from the same position and frame; anything else is ignored.
				if (clickedOn.Equals(result)) {
				
					// The background counts as a wrong answer.
					if (result.Equals("Background")) {
					
						gameController.WrongAnswer();
					}

					else {
					
						// A hit on Buttons ends the method, skipping ComboByTime this frame.
						if (result.Equals("Buttons")) {
							
							return;
						}

						else {
					
							// The hit object needs a child named AnimationHolder with an Animation
							// component.
							GameObject.Find(result + "/AnimationHolder").animation.Play();
							
							SetBingo(result);
							
							// Turning the collider off stops a second count for the same object.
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
			
			// Called every frame of this game unless the Buttons return fired.
			gameController.ComboByTime();
		}
	}
	
	void SetBingo (string result) {
	
		stateInfo = gameController.bingos.bingoAnimator.GetCurrentAnimatorStateInfo(0);
		
		// Restarts the bingo state from time 0 when it is already current on layer 0.
		if (stateInfo.nameHash == gameController.bingos.bingoStateHash) {
		
			gameController.bingos.bingoAnimator.Play(gameController.bingos.bingoStateHash, -1, 0f);
		}
		
		gameController.bingos.bingoAnimator.Play(gameController.bingos.bingoStateHash);
		gameController.bingos.bingo.transform.position = GameObject.Find(result).transform.position;
		
		// Checked from 2x upward; the first true flag sets the label, and X1 is shown when none is
		// set.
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
