/*
 * Runs the third hidden-object round of level nine, gated on
 * GeneralSettings.world2GameNumberInLevel[6] being 3. Start labels eight scene objects with
 * localized words, and after the controller's start delay StartGame builds a shuffled name-to-word
 * dictionary on the shared controller and shows four of the words. While Variables.startGame is
 * set, Update passes each click through FindHiddenObjects, which scores a hit and hands it to the
 * controller. Win then ends the round once eight objects are found, saves coins, points and the
 * next game number, and schedules the high-score menu.
 */
using UnityEngine;
using System.Collections.Generic;

public class LevelNineGameThree : MonoBehaviour
{
	/// <summary>
	/// Shared controller that holds the dictionary, item labels, combo and bingo state, score and
	/// found count; this script reads and writes all of them through it.
	/// </summary>
	public GameControllerLevelNine gameController;
	/// <summary>
	/// Needs at least eight entries with a HiddenObject component each; their hiddenObjectName
	/// values must be unique because StartGame adds them as dictionary keys and Add throws on a
	/// duplicate.
	/// </summary>
	public GameObject[] hiddenObjectsInThisGame;
	/// <summary>
	/// Snapshot of the shuffled dictionary's keys, used only to fill the first four labels.
	/// </summary>
	private List<string> keys;
	private string clickedOn;
	private string key, value;
	private string test;
	private int pointsPerObject;
	private AnimatorStateInfo stateInfo;
	
	
	void Start ()
	{		
		clickedOn = key = value = string.Empty;
		pointsPerObject = 10000;
		
		// Words are bound by array index, so reordering the array in the inspector changes which
		// object carries which word.
		hiddenObjectsInThisGame[0].GetComponent<HiddenObject>().translatedWord = LanguageManager.dragonFruit;
		hiddenObjectsInThisGame[1].GetComponent<HiddenObject>().translatedWord = LanguageManager.dog;
		hiddenObjectsInThisGame[2].GetComponent<HiddenObject>().translatedWord = LanguageManager.daisy;
		hiddenObjectsInThisGame[3].GetComponent<HiddenObject>().translatedWord = LanguageManager.crane;
		hiddenObjectsInThisGame[4].GetComponent<HiddenObject>().translatedWord = LanguageManager.cookingTools;
		hiddenObjectsInThisGame[5].GetComponent<HiddenObject>().translatedWord = LanguageManager.cookingPot;
		hiddenObjectsInThisGame[6].GetComponent<HiddenObject>().translatedWord = LanguageManager.cookingCap;
		hiddenObjectsInThisGame[7].GetComponent<HiddenObject>().translatedWord = LanguageManager.coffeeStain;
		
		// StartGame runs gameController.startGameTime seconds later; until then no dictionary or
		// labels exist.
		Invoke("StartGame", gameController.startGameTime);
	} // Start
	
	void StartGame()
	{
		// With any other game number nothing is set up and Variables.startGame is left as it was.
		if(GeneralSettings.world2GameNumberInLevel[6] == 3)
		{
			
			Variables.startGame = true;
			
			for (int i = 0; i < hiddenObjectsInThisGame.Length; i++)
			{
				// Every collider is switched off here; only the four EnableCollider calls below
				// turn any back on.
				hiddenObjectsInThisGame[i].collider2D.enabled = false;
			}
			
			// Replaces whatever dictionary the controller held before; the length is only a
			// capacity hint.
			gameController.hiddenObjectsDictionary = new Dictionary<string, string>(hiddenObjectsInThisGame.Length);
			
			for(int i = 0; i < hiddenObjectsInThisGame.Length; i++)
			{
				gameController.hiddenObjectsDictionary.Add(hiddenObjectsInThisGame[i].GetComponent<HiddenObject>().hiddenObjectName, 									   	 	   	hiddenObjectsInThisGame[i].GetComponent<HiddenObject>().translatedWord);
			}
			
			gameController.hiddenObjectsDictionary = Randomness.ShuffleStringsDictionary(gameController.hiddenObjectsDictionary);
			
			keys = new List<string>(gameController.hiddenObjectsDictionary.Keys);
			
			// Needs at least four keys or keys[3] throws; with eight objects, four words stay in
			// the dictionary unlabelled.
			gameController.items.item1text.text = gameController.hiddenObjectsDictionary[keys[0]];
			gameController.items.item2text.text = gameController.hiddenObjectsDictionary[keys[1]];
			gameController.items.item3text.text = gameController.hiddenObjectsDictionary[keys[2]];
			gameController.items.item4text.text = gameController.hiddenObjectsDictionary[keys[3]];
			
			for (int i = 0; i < 4; i++)
			{
				gameController.EnableCollider();
			}
		}
	} // StartGame

	void Update ()
	{
		// In this script the flag is set by StartGame and cleared by Win, so these per-frame calls
		// run only between the two.
		if(Variables.startGame)
		{
			FindHiddenObjects();
			Win();
			gameController.PauseGameOnFiveWrongAnswers();
		}
	} // Update
	
	void Win()
	{
		if(GeneralSettings.world2GameNumberInLevel[6] == 3 && gameController.numberOfHiddenObjects == 8)
		{
			// Cleared first so Update stops calling Win; otherwise coins and the game number would
			// be added again on the next frame.
			Variables.startGame = false;
			
			// The menu shows 1.1 seconds later, while the saves below happen at once.
			Invoke("CallFinishLevelHolder", 1.1f); // 1.1f
			
			// Moving the game number past 3 also turns off FindHiddenObjects and this check.
			GeneralSettings.world2GameNumberInLevel[6]++;
			// For example, 200 coins with coinsAddedOnEndOfLevel of 50 become 250.
			GeneralSettings.coins = GeneralSettings.coins + GeneralSettings.coinsAddedOnEndOfLevel;
			GeneralSettings.world2Points[6] += gameController.pointsSum;
			
			PlayerPrefs.SetInt("levelNineGameNumber", GeneralSettings.world2GameNumberInLevel[6]);
			PlayerPrefs.SetInt("coins", GeneralSettings.coins);
			PlayerPrefs.SetInt("pointsInLevelNine", GeneralSettings.world2Points[6]);
			PlayerPrefs.Save();
		}
	} // Win
	
	void CallFinishLevelHolder()
	{
		gameController.ResetCombo();
		
		// Switch and enable / disable menu
		gameController.menuManager.ShowMenu(gameController.menus.highScoreMenu);
		
		// Send message finish holder in the high score script
		gameController.scripts.highScoreScript.SendMessage("FinishHolderInHighScoreMenu", SendMessageOptions.DontRequireReceiver);
	} // CallFinishLevelHolder
	
		void FindHiddenObjects()
	{		
		// Level nine game three
		if (GeneralSettings.world2GameNumberInLevel[6] == 3)
		{
			if (Input.GetMouseButtonDown(0))
			{
				clickedOn = gameController.RaycastFunct2D(Input.mousePosition);

				// The same position is raycast twice, and the click is acted on only when both
				// calls return the same name.
				string result = gameController.RaycastFunct2D(Input.mousePosition);

				if (clickedOn.Equals(result))
				{
					// No hidden object found
					if (result.Equals("Background"))
					{
						gameController.WrongAnswer();
					}
					// Buttons found
					else if (result.Equals("Buttons"))
					{
						// Returning here also skips ComboByTime for this frame.
						return;
					}
					else // Hidden Object is found
					{
						// Any name other than the two above counts as a hit, so the object needs a
						// child named AnimationHolder with an Animation, or this line throws.
						GameObject.Find(result + "/AnimationHolder").animation.Play();
						SetBingo(result);
						// Physics ignores a disabled collider, so later clicks cannot score this
						// object again.
						GameObject.Find(result).collider2D.enabled = false;
						gameController.numberOfHiddenObjects += 1;

						// Add points
						gameController.AddScore(pointsPerObject);

						// Set and find hidden objects key and value
						key = GameObject.Find(result).GetComponent<HiddenObject>().hiddenObjectName;
						value = GameObject.Find(result).GetComponent<HiddenObject>().translatedWord;

						// Delete it from the list
						gameController.ChangeObjectInList(key, value);

						// Fill in the combo
						gameController.FillCombo();

						// Reset Wrong Answers
						gameController.ResetWrongAnswers();

						// Disable hint
						gameController.DisableHint();
					} // else
				} // if (clickedOn.Equals(result))
			} // if (Input.GetMouseButtonDown(0))

			// Runs every frame of the round, with or without a click.
			gameController.ComboByTime();

		} // if (GeneralSettings.world2GameNumberInLevel[6] == 3)
	} // FindHiddenObjects
	
	void SetBingo(string result)
	{
		// Show bingo smoke
		stateInfo = gameController.bingos.bingoAnimator.GetCurrentAnimatorStateInfo(0);
		
		// If the bingo state is already playing, it is first rewound to time 0 so a quick second
		// find restarts it.
		if(stateInfo.nameHash == gameController.bingos.bingoStateHash)
		{
			gameController.bingos.bingoAnimator.Play(gameController.bingos.bingoStateHash, -1, 0f);			
		}
		
		gameController.bingos.bingoAnimator.Play(gameController.bingos.bingoStateHash);

		gameController.bingos.bingo.transform.position = GameObject.Find(result).transform.position;
		
		// Show bingo based on combo multiplier
		if(gameController.combos.combo2x)
		{
			// Flags are tested from 2x upward and the first true one wins; with none set the text
			// reads X1.
			gameController.bingos.bingoMultiplierText.text = "X2";
		}
		else if(gameController.combos.combo3x)
		{
			gameController.bingos.bingoMultiplierText.text = "X3";
		}
		else if(gameController.combos.combo4x)
		{
			gameController.bingos.bingoMultiplierText.text = "X4";
		}
		else if(gameController.combos.combo5x)
		{
			gameController.bingos.bingoMultiplierText.text = "X5";
		}
		else if(gameController.combos.combo6x)
		{
			gameController.bingos.bingoMultiplierText.text = "X6";
		}
		else
		{
			gameController.bingos.bingoMultiplierText.text = "X1";
		}
	} // SetBingo
} // class LevelNineGameThree
