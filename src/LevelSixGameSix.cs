/*
 * Runs the sixth hidden-object game of level six. After a delay it labels 32 scene objects with
 * localized words, shuffles them into the controller's shared dictionary, trims that to 12 targets
 * and shows four of them. Each frame while the shared start flag is set, Update handles a click,
 * then checks for a win, then the wrong-answer pause. Found objects are disabled and reported to
 * the controller, which keeps the count, score and combo. On the twelfth find, coins and points
 * are saved to PlayerPrefs and the high-score menu opens 1.1 seconds later.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;

public class LevelSixGameSix : MonoBehaviour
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
		// Each found object passes 10000 to AddScore, so twelve finds pass 120000 in total.
		pointsPerObject = 10000;
		// Indices 0 through 31 are written here, so the inspector array needs at least 32 entries
		// or Start throws before StartGame is scheduled. The words must be set before StartGame
		// copies them into the dictionary.
		hiddenObjectsInThisGame[0].GetComponent<HiddenObject>().translatedWord = LanguageManager.radio;
		hiddenObjectsInThisGame[1].GetComponent<HiddenObject>().translatedWord = LanguageManager.poster;
		hiddenObjectsInThisGame[2].GetComponent<HiddenObject>().translatedWord = LanguageManager.popcorns;
		hiddenObjectsInThisGame[3].GetComponent<HiddenObject>().translatedWord = LanguageManager.plunger;
		hiddenObjectsInThisGame[4].GetComponent<HiddenObject>().translatedWord = LanguageManager.dishes;
		hiddenObjectsInThisGame[5].GetComponent<HiddenObject>().translatedWord = LanguageManager.pizzaBox;
		hiddenObjectsInThisGame[6].GetComponent<HiddenObject>().translatedWord = LanguageManager.magentaIceCream;
		hiddenObjectsInThisGame[7].GetComponent<HiddenObject>().translatedWord = LanguageManager.pie;
		hiddenObjectsInThisGame[8].GetComponent<HiddenObject>().translatedWord = LanguageManager.oliveOil;
		hiddenObjectsInThisGame[9].GetComponent<HiddenObject>().translatedWord = LanguageManager.notebook;
		hiddenObjectsInThisGame[10].GetComponent<HiddenObject>().translatedWord = LanguageManager.note;
		hiddenObjectsInThisGame[11].GetComponent<HiddenObject>().translatedWord = LanguageManager.nailPolish;
		hiddenObjectsInThisGame[12].GetComponent<HiddenObject>().translatedWord = LanguageManager.mushroom;
		hiddenObjectsInThisGame[13].GetComponent<HiddenObject>().translatedWord = LanguageManager.mug;
		hiddenObjectsInThisGame[14].GetComponent<HiddenObject>().translatedWord = LanguageManager.carmine;
		hiddenObjectsInThisGame[15].GetComponent<HiddenObject>().translatedWord = LanguageManager.lime;
		hiddenObjectsInThisGame[16].GetComponent<HiddenObject>().translatedWord = LanguageManager.leaf;
		hiddenObjectsInThisGame[17].GetComponent<HiddenObject>().translatedWord = LanguageManager.kettle;
		hiddenObjectsInThisGame[18].GetComponent<HiddenObject>().translatedWord = LanguageManager.heart;
		hiddenObjectsInThisGame[19].GetComponent<HiddenObject>().translatedWord = LanguageManager.ok;
		hiddenObjectsInThisGame[20].GetComponent<HiddenObject>().translatedWord = LanguageManager.limeIceCream;
		hiddenObjectsInThisGame[21].GetComponent<HiddenObject>().translatedWord = LanguageManager.gingerbreadMan;
		hiddenObjectsInThisGame[22].GetComponent<HiddenObject>().translatedWord = LanguageManager.orada;
		hiddenObjectsInThisGame[23].GetComponent<HiddenObject>().translatedWord = LanguageManager.fan;
		hiddenObjectsInThisGame[24].GetComponent<HiddenObject>().translatedWord = LanguageManager.egg;
		hiddenObjectsInThisGame[25].GetComponent<HiddenObject>().translatedWord = LanguageManager.djembe;
		hiddenObjectsInThisGame[26].GetComponent<HiddenObject>().translatedWord = LanguageManager.cuttingBoard;
		hiddenObjectsInThisGame[27].GetComponent<HiddenObject>().translatedWord = LanguageManager.coffeeMaker;
		hiddenObjectsInThisGame[28].GetComponent<HiddenObject>().translatedWord = LanguageManager.espresso;
		hiddenObjectsInThisGame[29].GetComponent<HiddenObject>().translatedWord = LanguageManager.clock;
		hiddenObjectsInThisGame[30].GetComponent<HiddenObject>().translatedWord = LanguageManager.cherry;
		hiddenObjectsInThisGame[31].GetComponent<HiddenObject>().translatedWord = LanguageManager.baguette;
		// Invoke finds StartGame by its name and runs it after startGameTime seconds, so the
		// string must match the method name.
		Invoke("StartGame", gameController.startGameTime);


	}
	/// <summary>
	/// Launch the game and initialize every necessary variable.
	/// Create dictionary of list of keys and values, reduce number of objects to twelve and keep only these objects
	/// in dictionary. Randomize mixed list and fill items with words.
	/// </summary>
	private void StartGame()
	{
		// Only proceeds when the shared game number is 6; any other value leaves the start flag
		// off and this component idle.
		if (GeneralSettings.world2GameNumberInLevel[0] == 6)
		{
			Variables.startGame = true;
			for (int j = 0; j < hiddenObjectsInThisGame.Length; j++)
			{
				// All colliders start disabled, so no object can be clicked as found before
				// EnableCollider is called below.
				hiddenObjectsInThisGame[j].GetComponent<Collider2D>().enabled = false;
			}
			gameController.hiddenObjectsDictionary = new Dictionary<string, string>(hiddenObjectsInThisGame.Length);
			for (int j = 0; j < hiddenObjectsInThisGame.Length; j++)
			{
				// Keys are hiddenObjectName values, and Dictionary.Add throws on a duplicate key,
				// so every object needs a distinct name.
				gameController.hiddenObjectsDictionary.Add(hiddenObjectsInThisGame[j].GetComponent<HiddenObject>().hiddenObjectName, hiddenObjectsInThisGame[j].GetComponent<HiddenObject>().translatedWord);
			}
			gameController.hiddenObjectsDictionary = Randomness.ShuffleStringsDictionary(gameController.hiddenObjectsDictionary);
			keys = new List<string>(gameController.hiddenObjectsDictionary.Keys);
			// Removes from the end back to index 12. With 32 keys this drops indices 31 down to 12
			// (20 removals) and leaves the first 12 shuffled names. Walking backwards keeps the
			// remaining indices valid.
			for (int j = keys.Count - 1; j >= 12; j--)
			{
				keys.RemoveAt(j);
			}
			// Except yields the 20 names no longer in keys. They are copied to a list first,
			// because removing entries from the dictionary while enumerating its Keys would throw.
			List<string> itemsToRemove = gameController.hiddenObjectsDictionary.Keys.Except(keys).ToList();
			foreach (var item in itemsToRemove)
			{
				gameController.hiddenObjectsDictionary.Remove(item);
			}
			// The first four kept keys fill the four item labels; fewer than four keys would throw
			// here.
			gameController.items.item1text.text = gameController.hiddenObjectsDictionary[keys[0]];
			gameController.items.item2text.text = gameController.hiddenObjectsDictionary[keys[1]];
			gameController.items.item3text.text = gameController.hiddenObjectsDictionary[keys[2]];
			gameController.items.item4text.text = gameController.hiddenObjectsDictionary[keys[3]];
			// EnableCollider is called four times, matching the four labels filled above.
			for (int j = 0; j < 4; j++)
			{
				gameController.EnableCollider();
			}
		}
	}

	void Update()
	{
		// Variables.startGame is static. It is set in StartGame and cleared in Win, so the body of
		// Win runs once per game and clicks are ignored after it.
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
		// Twelve finds match the size of the trimmed dictionary.
		if (GeneralSettings.world2GameNumberInLevel[0] == 6 && gameController.numberOfHiddenObjects == 12)
		{
			Variables.startGame = false;
			// CallFinishLevelHolder is found by name and runs 1.1 seconds later.
			Invoke("CallFinishLevelHolder", 1.1f);
			// The game number is set to 6 rather than incremented, so the saved levelSixGameNumber
			// stays 6 after this game.
			GeneralSettings.world2GameNumberInLevel[0] = 6;
			GeneralSettings.coins += GeneralSettings.coinsAddedOnEndOfLevel;
			GeneralSettings.world2Points[0] += gameController.pointsSum;
			// Totals are updated in GeneralSettings first and then written under the same
			// PlayerPrefs keys the other level-six games use; Save writes them to storage.
			PlayerPrefs.SetInt("levelSixGameNumber", GeneralSettings.world2GameNumberInLevel[0]);
			PlayerPrefs.SetInt("coins", GeneralSettings.coins);
			PlayerPrefs.SetInt("pointsInLevelSix", GeneralSettings.world2Points[0]);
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
		if (GeneralSettings.world2GameNumberInLevel[0] == 6)
		{
			if (Input.GetMouseButtonDown(0))
			{
				// Both strings come from a raycast at the same mouse position, and the branch
				// below runs only when they are equal.
				clickedOn = gameController.RaycastFunct2D(Input.mousePosition);
				string result = gameController.RaycastFunct2D(Input.mousePosition);
				if (clickedOn.Equals(result))
				{
					// A hit on Background counts as a miss. Buttons returns at once, which also
					// skips ComboByTime for that frame.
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
						// Any other name is treated as a found object. A GameObject with that name
						// must exist and have an AnimationHolder child with an Animation;
						// otherwise Find returns null and this line throws.
						GameObject.Find(result + "/AnimationHolder").GetComponent<Animation>().Play();
						SetBingo(result);
						// Disabling the collider stops the same object from being counted twice,
						// so numberOfHiddenObjects reaches 12 only after 12 distinct finds.
						GameObject.Find(result).GetComponent<Collider2D>().enabled = false;
						gameController.numberOfHiddenObjects++;
						gameController.AddScore(pointsPerObject);
						key = GameObject.Find(result).GetComponent<HiddenObject>().hiddenObjectName;
						value = GameObject.Find(result).GetComponent<HiddenObject>().translatedWord;
						// The found object's name and word are passed on so the controller can
						// update its item list.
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
		// If the bingo animator is already in the bingo state on layer 0, it restarts from
		// normalized time 0, so a quick second find replays it from the beginning.
		stateInfo = gameController.bingos.bingoAnimator.GetCurrentAnimatorStateInfo(0);
		if (stateInfo.nameHash == gameController.bingos.bingoStateHash)
		{
			gameController.bingos.bingoAnimator.Play(gameController.bingos.bingoStateHash, -1, 0f);
		}

		gameController.bingos.bingoAnimator.Play(gameController.bingos.bingoStateHash);
		// The bingo effect moves to the found object's position.
		gameController.bingos.bingo.transform.position = GameObject.Find(result).transform.position;

		// The first combo flag that is set, checked from 2x up to 6x, picks the label; if none is
		// set, the label reads X1.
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
