/*
 * Runs one hidden-object round of level four that reacts only while
 * GeneralSettings.gameNumberInLevel[5] equals 6. Start writes localized words onto 32 HiddenObject
 * components and schedules StartGame. StartGame builds the controller's name-to-word dictionary,
 * reorders it through Randomness, keeps twelve entries and fills the four list texts. While
 * Variables.startGame is true, Update handles clicks, checks for the win and lets the controller
 * pause on wrong answers. Finding twelve objects stops the round, banks coins and points in
 * PlayerPrefs and opens the high-score menu 1.1 seconds later.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;

public class LevelFourGameSix : MonoBehaviour {

	public GameControllerLevelFour gameController;
	/// <summary>
	/// Every element must carry a HiddenObject component, and Start indexes 0 through 31, so the
	/// array needs at least 32 entries.
	/// </summary>
	public GameObject[] hiddenObjectsInThisGame;
	/// <summary>
	/// Holds the keys kept for this round, in the order of the reordered dictionary; only its first
	/// four are read, to fill the list texts.
	/// </summary>
	List<string> keys;
	
	string clickedOn, key, value, test;
	
	/// <summary>
	/// Passed to the controller's AddScore for each found object.
	/// </summary>
	int pointsPerObject;

	AnimatorStateInfo stateInfo;

	void Start () {
	
		clickedOn = key = value = string.Empty;
		
		pointsPerObject = 10000;

		// Words are set here, before the delayed StartGame runs, because StartGame copies
		// translatedWord into the dictionary behind the on-screen list.
		hiddenObjectsInThisGame[0].GetComponent<HiddenObject>().translatedWord = LanguageManager.pocketWatch;
		hiddenObjectsInThisGame[1].GetComponent<HiddenObject>().translatedWord = LanguageManager.plates;
		hiddenObjectsInThisGame[2].GetComponent<HiddenObject>().translatedWord = LanguageManager.pineapple;
		hiddenObjectsInThisGame[3].GetComponent<HiddenObject>().translatedWord = LanguageManager.redBellPepper;
		hiddenObjectsInThisGame[4].GetComponent<HiddenObject>().translatedWord = LanguageManager.yellowBellPepper;
		hiddenObjectsInThisGame[5].GetComponent<HiddenObject>().translatedWord = LanguageManager.paperPlane;
		hiddenObjectsInThisGame[6].GetComponent<HiddenObject>().translatedWord = LanguageManager.paperClip;
		hiddenObjectsInThisGame[7].GetComponent<HiddenObject>().translatedWord = LanguageManager.pan;
		hiddenObjectsInThisGame[8].GetComponent<HiddenObject>().translatedWord = LanguageManager.palm;
		hiddenObjectsInThisGame[9].GetComponent<HiddenObject>().translatedWord = LanguageManager.mushroom;
		hiddenObjectsInThisGame[10].GetComponent<HiddenObject>().translatedWord = LanguageManager.muffin;
		hiddenObjectsInThisGame[11].GetComponent<HiddenObject>().translatedWord = LanguageManager.mouseTrap;
		hiddenObjectsInThisGame[12].GetComponent<HiddenObject>().translatedWord = LanguageManager.lollipop;
		hiddenObjectsInThisGame[13].GetComponent<HiddenObject>().translatedWord = LanguageManager.lips;
		hiddenObjectsInThisGame[14].GetComponent<HiddenObject>().translatedWord = LanguageManager.lightBulb;
		hiddenObjectsInThisGame[15].GetComponent<HiddenObject>().translatedWord = LanguageManager.mojito;
		hiddenObjectsInThisGame[16].GetComponent<HiddenObject>().translatedWord = LanguageManager.lantern;
		hiddenObjectsInThisGame[17].GetComponent<HiddenObject>().translatedWord = LanguageManager.knife;
		hiddenObjectsInThisGame[18].GetComponent<HiddenObject>().translatedWord = LanguageManager.hourglass;
		hiddenObjectsInThisGame[19].GetComponent<HiddenObject>().translatedWord = LanguageManager.hammer;
		hiddenObjectsInThisGame[20].GetComponent<HiddenObject>().translatedWord = LanguageManager.flute;
		hiddenObjectsInThisGame[21].GetComponent<HiddenObject>().translatedWord = LanguageManager.fish;
		hiddenObjectsInThisGame[22].GetComponent<HiddenObject>().translatedWord = LanguageManager.eggplant;
		hiddenObjectsInThisGame[23].GetComponent<HiddenObject>().translatedWord = LanguageManager.cucumber;
		hiddenObjectsInThisGame[24].GetComponent<HiddenObject>().translatedWord = LanguageManager.cabbage;
		hiddenObjectsInThisGame[25].GetComponent<HiddenObject>().translatedWord = LanguageManager.butterfly;
		hiddenObjectsInThisGame[26].GetComponent<HiddenObject>().translatedWord = LanguageManager.bunny;
		hiddenObjectsInThisGame[27].GetComponent<HiddenObject>().translatedWord = LanguageManager.bottle;
		hiddenObjectsInThisGame[28].GetComponent<HiddenObject>().translatedWord = LanguageManager.blueberry;
		hiddenObjectsInThisGame[29].GetComponent<HiddenObject>().translatedWord = LanguageManager.bird;
		hiddenObjectsInThisGame[30].GetComponent<HiddenObject>().translatedWord = LanguageManager.baguette;
		hiddenObjectsInThisGame[31].GetComponent<HiddenObject>().translatedWord = LanguageManager.avocado;
		
		// The delay comes from the controller, so the round starts after its startGameTime
		// seconds.
		Invoke("StartGame", gameController.startGameTime);
	}
	
	void StartGame () {

		// Only the component whose number matches the saved game index sets the round up; with any
		// other value nothing here runs.
		if (GeneralSettings.gameNumberInLevel[5] == 6) {

			Variables.startGame = true;
			
			for (int i = 0; i < hiddenObjectsInThisGame.Length; i++) {
			
				// All colliders start disabled, so nothing can be clicked until the controller
				// enables some.
				hiddenObjectsInThisGame[i].collider2D.enabled = false;
			}

			gameController.hiddenObjectsDictionary = new Dictionary<string, string>(hiddenObjectsInThisGame.Length);

			for (int i = 0; i < hiddenObjectsInThisGame.Length; i++) {
			
				// Dictionary.Add throws on a repeated key, so each hiddenObjectName in the array
				// must be distinct.
				gameController.hiddenObjectsDictionary.Add(hiddenObjectsInThisGame[i].GetComponent<HiddenObject>().hiddenObjectName, 
					hiddenObjectsInThisGame[i].GetComponent<HiddenObject>().translatedWord);
			}
			
			gameController.hiddenObjectsDictionary = Randomness.ShuffleStringsDictionary(gameController.hiddenObjectsDictionary);

			keys = new List<string>(gameController.hiddenObjectsDictionary.Keys);

			// Trims from the end down to index 12: with 32 keys it removes indices 31 to 12 and
			// leaves twelve; with twelve or fewer keys it removes nothing.
			for (int i = keys.Count - 1; i >= 12; i--) {
			
				keys.RemoveAt(i);
			}

			// ToList snapshots the surplus keys first, because removing entries while enumerating
			// the dictionary's Keys would throw.
			List<string> trash = gameController.hiddenObjectsDictionary.Keys.Except(keys).ToList();
			
			foreach(string item in trash) {
			
				gameController.hiddenObjectsDictionary.Remove(item);
			}
			
			// Needs at least four kept keys, or the list index throws.
			gameController.items.item1text.text = gameController.hiddenObjectsDictionary[keys[0]];
			gameController.items.item2text.text = gameController.hiddenObjectsDictionary[keys[1]];
			gameController.items.item3text.text = gameController.hiddenObjectsDictionary[keys[2]];
			gameController.items.item4text.text = gameController.hiddenObjectsDictionary[keys[3]];

			// EnableCollider runs four times, matching the four list texts just filled; which
			// colliders it turns on is decided in the controller.
			for (int i = 0; i < 4; i++) {
			
				gameController.EnableCollider();
			}
		}
	}
	
	void Update () {
	
		// FindHiddenObjects runs before Win, so the click that finds the twelfth object ends the
		// round in the same frame.
		if (Variables.startGame) {
		
			FindHiddenObjects();
			Win();
			gameController.PauseGameOnFiveWrongAnswers();
		}
	}
	
	void Win () {

		// Twelve equals the number of keys kept in StartGame, so the round ends once every kept
		// object is found.
		if (GeneralSettings.gameNumberInLevel[5] == 6 && gameController.numberOfHiddenObjects == 12) {
		
			// Clearing the flag stops Update from calling Win again, so the rewards below are
			// granted once.
			Variables.startGame = false;

			Invoke("CallFinishLevelHolder", 1.1f);
			
			//Could use ++ but since this is the last scene for this level...
			GeneralSettings.gameNumberInLevel[5] = 6;
			
			GeneralSettings.coins += GeneralSettings.coinsAddedOnEndOfLevel;
			
			GeneralSettings.points[5] += gameController.pointsSum;
			
			// The three values are stored under fixed keys and flushed with Save, so they persist
			// across sessions.
			PlayerPrefs.SetInt("levelFourGameNumber", GeneralSettings.gameNumberInLevel[5]);
			PlayerPrefs.SetInt("coins", GeneralSettings.coins);
			PlayerPrefs.SetInt("pointsInLevelFour", GeneralSettings.points[5]);
			PlayerPrefs.Save();
		}
	}

	void CallFinishLevelHolder () {

		gameController.ResetCombo();
		gameController.menuManager.ShowMenu(gameController.menus.highScoreMenu);
		// DontRequireReceiver keeps SendMessage from reporting an error when no component there
		// has that method.
		gameController.scripts.highScoreScript.SendMessage("FinishHolderInHighScoreMenu", SendMessageOptions.DontRequireReceiver);
	}
	
	void FindHiddenObjects () {
	
		if (GeneralSettings.gameNumberInLevel[5] == 6) {
		
			// GetMouseButtonDown is true only in the frame the left button goes down, so a held
			// button counts as one click.
			if (Input.GetMouseButtonDown(0)) {
			
				// Both raycasts use the same cursor position in the same frame, and the branch
				// below runs only when their names agree.
				clickedOn = gameController.RaycastFunct2D(Input.mousePosition);
				string result = gameController.RaycastFunct2D(Input.mousePosition);
				
				if (clickedOn.Equals(result)) {
				
					if (result.Equals("Background")) {
					
						gameController.WrongAnswer();
					}

					else {
					
						// Returning here also skips ComboByTime for this frame.
						if (result.Equals("Buttons")) {
							
							return;
						}
						
							else {
							
						// Each hittable object needs a child named AnimationHolder with an
						// Animation component.
						GameObject.Find(result + "/AnimationHolder").animation.Play();
						
						SetBingo(result);
						
						// Disabling the collider keeps the same object from being counted a second
						// time.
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

			// Runs every frame of this game, click or not, except after the early return above.
			gameController.ComboByTime();
		}
	}
	
	void SetBingo (string result) {
	
		stateInfo = gameController.bingos.bingoAnimator.GetCurrentAnimatorStateInfo(0);
		
		// If the bingo state is already current on layer 0, Play with normalized time 0 restarts
		// it from its beginning.
		if (stateInfo.nameHash == gameController.bingos.bingoStateHash) {
		
			gameController.bingos.bingoAnimator.Play(gameController.bingos.bingoStateHash, -1, 0f);
		}
		
		gameController.bingos.bingoAnimator.Play(gameController.bingos.bingoStateHash);
		gameController.bingos.bingo.transform.position = GameObject.Find(result).transform.position;
		
		// The first true flag in order 2x to 6x picks the label: with combo2x false and combo3x
		// true it shows X3, and with none true it shows X1.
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
