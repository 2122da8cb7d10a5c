/*
 * Runs the second hidden-object game of level six, using six objects with no trimming. After a
 * delay it labels them with localized words, shuffles them into the controller's shared dictionary
 * and shows the first four. While the shared start flag is set, Update handles a click, checks for
 * a win and checks the wrong-answer pause on each frame. The sixth find advances the shared game
 * number from 2 to 3, saves coins, points and the game number to PlayerPrefs, and opens the
 * high-score menu 1.1 seconds later.
 */
using UnityEngine;
using System.Collections.Generic;

public class LevelSixGameTwo : MonoBehaviour
{

	public GameControllerLevelSix gameController;					// link to script gameControllerLevel6
	public GameObject[] hiddenObjectsInThisGame;					// || array || to rename objects which should be found
	private List<string> keys;										// || list || for keys
	private string clickedOn, key, value, test;						// || strings ||
	private int pointsPerObject;									// || int ||
	private AnimatorStateInfo stateInfo;							// || animatorStateInfo ||

	void Start()
	{
		clickedOn = key = value = string.Empty;
		pointsPerObject = 10000;
		// Indices 0 through 5 are written, so the inspector array needs at least six entries.
		hiddenObjectsInThisGame[0].GetComponent<HiddenObject>().translatedWord = LanguageManager.egg;
		hiddenObjectsInThisGame[1].GetComponent<HiddenObject>().translatedWord = LanguageManager.djembe;
		hiddenObjectsInThisGame[2].GetComponent<HiddenObject>().translatedWord = LanguageManager.cuttingBoard;
		hiddenObjectsInThisGame[3].GetComponent<HiddenObject>().translatedWord = LanguageManager.coffeeMaker;
		hiddenObjectsInThisGame[4].GetComponent<HiddenObject>().translatedWord = LanguageManager.espresso;
		hiddenObjectsInThisGame[5].GetComponent<HiddenObject>().translatedWord = LanguageManager.clock;
		// Invoke finds StartGame by its name and runs it after startGameTime seconds.
		Invoke("StartGame", gameController.startGameTime);
	}
	/// <summary>
	/// Launch the game and initialize every necessary variable.
	/// Create dictionary of list of keys and values and put these objects
	/// in dictionary. Randomize mixed list and fill items with words.
	/// </summary>
	private void StartGame()
	{
		// Only proceeds when the shared game number is 2; any other value leaves this component
		// idle.
		if (GeneralSettings.world2GameNumberInLevel[0] == 2)
		{
			Variables.startGame = true;
			for (int j = 0; j < hiddenObjectsInThisGame.Length; j++)
			{
				// Colliders start disabled, so nothing counts as found before EnableCollider is
				// called below.
				hiddenObjectsInThisGame[j].GetComponent<Collider2D>().enabled = false;
			}
			gameController.hiddenObjectsDictionary = new Dictionary<string, string>(hiddenObjectsInThisGame.Length);
			for (int j = 0; j < hiddenObjectsInThisGame.Length; j++)
			{
				// Dictionary.Add throws on a duplicate key, so each object needs a distinct
				// hiddenObjectName.
				gameController.hiddenObjectsDictionary.Add(hiddenObjectsInThisGame[j].GetComponent<HiddenObject>().hiddenObjectName, hiddenObjectsInThisGame[j].GetComponent<HiddenObject>().translatedWord);
			}
			gameController.hiddenObjectsDictionary = Randomness.ShuffleStringsDictionary(gameController.hiddenObjectsDictionary);
			keys = new List<string>(gameController.hiddenObjectsDictionary.Keys);
			// All six shuffled entries stay; only the first four are shown, which needs at least
			// four objects.
			gameController.items.item1text.text = gameController.hiddenObjectsDictionary[keys[0]];
			gameController.items.item2text.text = gameController.hiddenObjectsDictionary[keys[1]];
			gameController.items.item3text.text = gameController.hiddenObjectsDictionary[keys[2]];
			gameController.items.item4text.text = gameController.hiddenObjectsDictionary[keys[3]];
			for (int j = 0; j < 4; j++)
			{
				gameController.EnableCollider();
			}
		}
	}

	void Update()
	{
		// The static start flag is cleared in Win, so the body of Win runs once per game.
		if (Variables.startGame)
		{
			FindHiddenObjects();
			Win();
			gameController.PauseGameOnFiveWrongAnswers();
		}
	}

    /// <summary>
    /// Check if game is completed.
    /// </summary>
	private void Win()
	{
		// Six finds match the six objects in the dictionary.
		if (GeneralSettings.world2GameNumberInLevel[0] == 2 && gameController.numberOfHiddenObjects == 6)
		{
			Variables.startGame = false;
			Invoke("CallFinishLevelHolder", 1.1f);
			// Incrementing moves the shared number from 2 to 3. This component's checks then fail,
			// and the saved value points at the next game.
			GeneralSettings.world2GameNumberInLevel[0]++;
			GeneralSettings.coins += GeneralSettings.coinsAddedOnEndOfLevel;
			GeneralSettings.world2Points[0] += gameController.pointsSum;
			PlayerPrefs.SetInt("levelSixGameNumber", GeneralSettings.world2GameNumberInLevel[0]);
			PlayerPrefs.SetInt("coins", GeneralSettings.coins);
			PlayerPrefs.SetInt("pointsInLevelSix", GeneralSettings.world2Points[0]);
			// Save writes the three updated PlayerPrefs values to storage.
			PlayerPrefs.Save();
		}
	}

	private void CallFinishLevelHolder()
	{
		gameController.ResetCombo();
		gameController.menuManager.ShowMenu(gameController.menus.highScoreMenu);
		// SendMessage calls FinishHolderInHighScoreMenu by name on the high-score script's
		// GameObject.
		gameController.scripts.highScoreScript.SendMessage("FinishHolderInHighScoreMenu");
	}

    /// <summary>
    /// Method for searching and finding targeted objects.
    /// Here we compare string result, which we get by raycasting, with the names of hidden objects.
    /// When a hidden object is hit, we found it and we need to make actions. If the background is hit,
    /// then wrong answer.
    /// </summary>
	private void FindHiddenObjects()
	{
		if (GeneralSettings.world2GameNumberInLevel[0] == 2)
		{
			if (Input.GetMouseButtonDown(0))
			{
				clickedOn = gameController.RaycastFunct2D(Input.mousePosition);
				string result = gameController.RaycastFunct2D(Input.mousePosition);
				// Both strings come from a raycast at the same mouse position, and the branch runs
				// only when they are equal.
				if (clickedOn.Equals(result))
				{
					// Background counts as a miss. Buttons returns at once and skips ComboByTime
					// for that frame.
					if (result.Equals("Background"))
					{
						gameController.WrongAnswer();
					}
					else if (result.Equals("Buttons"))
					{
						return;
					}
					else
					{
						// Any other hit name must match a GameObject that has an AnimationHolder
						// child with an Animation, or Find returns null and this throws.
						GameObject.Find(result + "/AnimationHolder").GetComponent<Animation>().Play();
						SetBingo(result);
						// The disabled collider stops a second click from counting this object
						// again.
						GameObject.Find(result).GetComponent<Collider2D>().enabled = false;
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
			// Runs every frame while this game is active, whether or not there was a click.
			gameController.ComboByTime();
		}
	}

	private void SetBingo(string result)
	{
		stateInfo = gameController.bingos.bingoAnimator.GetCurrentAnimatorStateInfo(0);
		// If the bingo state is already playing, it restarts at normalized time 0 so a fast second
		// find replays it.
		if (stateInfo.nameHash == gameController.bingos.bingoStateHash)
		{
			gameController.bingos.bingoAnimator.Play(gameController.bingos.bingoStateHash, -1, 0f);
		}

		gameController.bingos.bingoAnimator.Play(gameController.bingos.bingoStateHash);
		gameController.bingos.bingo.transform.position = GameObject.Find(result).transform.position;

		// The first combo flag set, checked from 2x to 6x, picks the label; with none set, it
		// reads X1.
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
