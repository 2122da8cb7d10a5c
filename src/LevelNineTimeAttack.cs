/*
 * Runs level nine's time-attack round, active while GeneralSettings.world2GameNumberInLevel[7]
 * equals 1. Start writes localized words onto thirty-one scene objects, and StartTimeAttackMode,
 * delayed by the controller's startGameTime, fills the shared controller's dictionary with a
 * shuffled copy of their names and words and shows four of them. Each frame while
 * Variables.startGame is set, FindHiddenObjects scores clicks, WinTimeAttack watches the
 * controller's TimeInt, and the controller checks for five wrong answers. The finished round adds
 * coins and time-attack points, saves them to PlayerPrefs, and opens the high-score menu 1.1
 * seconds later; the game number stays the same.
 */
using UnityEngine;
using System.Collections.Generic;

public class LevelNineTimeAttack : MonoBehaviour
{
	/// <summary>
	/// Shared controller for this mode; dictionary, labels, score, found count, combo, bingo and
	/// TimeInt are all read or written through it.
	/// </summary>
	public GameControllerLevelNine gameControllerTA;
	/// <summary>
	/// Must hold at least thirty-one objects, indexes 0 to 30, each with a HiddenObject; their
	/// hiddenObjectName values must differ, since they become dictionary keys.
	/// </summary>
	public GameObject[] hiddenObjectsInThisGame;
	/// <summary>
	/// Shuffled key snapshot, used for the four label texts only.
	/// </summary>
	private List<string> keys;
	private string clickedOn;
	private string key, value;
	private string test;
	/// <summary>
	/// Every find adds this fixed 10000 through AddScore.
	/// </summary>
	private int pointsPerObject;
	private AnimatorStateInfo stateInfo;
	
	
	void Start ()
	{		
		clickedOn = key = value = string.Empty;
		pointsPerObject = 10000;
		
		// The index-to-word pairing below depends on the inspector order of the array.
		hiddenObjectsInThisGame[0].GetComponent<HiddenObject>().translatedWord = LanguageManager.vinyl;
		hiddenObjectsInThisGame[1].GetComponent<HiddenObject>().translatedWord = LanguageManager.turtle;
		hiddenObjectsInThisGame[2].GetComponent<HiddenObject>().translatedWord = LanguageManager.teapot;
		hiddenObjectsInThisGame[3].GetComponent<HiddenObject>().translatedWord = LanguageManager.sushi;
		hiddenObjectsInThisGame[4].GetComponent<HiddenObject>().translatedWord = LanguageManager.spiceHerbs;
		hiddenObjectsInThisGame[5].GetComponent<HiddenObject>().translatedWord = LanguageManager.snail;
		hiddenObjectsInThisGame[6].GetComponent<HiddenObject>().translatedWord = LanguageManager.prawnCocktail;
		hiddenObjectsInThisGame[7].GetComponent<HiddenObject>().translatedWord = LanguageManager.plunger;
		hiddenObjectsInThisGame[8].GetComponent<HiddenObject>().translatedWord = LanguageManager.plates;
		hiddenObjectsInThisGame[9].GetComponent<HiddenObject>().translatedWord = LanguageManager.pizza;
		hiddenObjectsInThisGame[10].GetComponent<HiddenObject>().translatedWord = LanguageManager.piePiece;
		hiddenObjectsInThisGame[11].GetComponent<HiddenObject>().translatedWord = LanguageManager.parrot;
		hiddenObjectsInThisGame[12].GetComponent<HiddenObject>().translatedWord = LanguageManager.redBellPepper;
		hiddenObjectsInThisGame[13].GetComponent<HiddenObject>().translatedWord = LanguageManager.origami;
		hiddenObjectsInThisGame[14].GetComponent<HiddenObject>().translatedWord = LanguageManager.mug;
		hiddenObjectsInThisGame[15].GetComponent<HiddenObject>().translatedWord = LanguageManager.microwave;
		hiddenObjectsInThisGame[16].GetComponent<HiddenObject>().translatedWord = LanguageManager.melon;
		hiddenObjectsInThisGame[17].GetComponent<HiddenObject>().translatedWord = LanguageManager.lime;
		hiddenObjectsInThisGame[18].GetComponent<HiddenObject>().translatedWord = LanguageManager.fan;
		hiddenObjectsInThisGame[19].GetComponent<HiddenObject>().translatedWord = LanguageManager.jamJar;
		hiddenObjectsInThisGame[20].GetComponent<HiddenObject>().translatedWord = LanguageManager.iceCream;
		hiddenObjectsInThisGame[21].GetComponent<HiddenObject>().translatedWord = LanguageManager.greenCocktail;
		hiddenObjectsInThisGame[22].GetComponent<HiddenObject>().translatedWord = LanguageManager.grapes;
		hiddenObjectsInThisGame[23].GetComponent<HiddenObject>().translatedWord = LanguageManager.fortuneCookie;
		hiddenObjectsInThisGame[24].GetComponent<HiddenObject>().translatedWord = LanguageManager.fish;
		hiddenObjectsInThisGame[25].GetComponent<HiddenObject>().translatedWord = LanguageManager.fins;
		hiddenObjectsInThisGame[26].GetComponent<HiddenObject>().translatedWord = LanguageManager.chopsticks;
		hiddenObjectsInThisGame[27].GetComponent<HiddenObject>().translatedWord = LanguageManager.dragonFruit;
		hiddenObjectsInThisGame[28].GetComponent<HiddenObject>().translatedWord = LanguageManager.dog;
		hiddenObjectsInThisGame[29].GetComponent<HiddenObject>().translatedWord = LanguageManager.daisy;
		hiddenObjectsInThisGame[30].GetComponent<HiddenObject>().translatedWord = LanguageManager.crane;
										
		// StartTimeAttackMode is scheduled, not run now, so no dictionary exists for the first
		// startGameTime seconds.
		Invoke("StartTimeAttackMode", gameControllerTA.startGameTime);
	} // Start
	
	void StartTimeAttackMode()
	{
		// Unlike the numbered games, this checks index 7 and the value 1; other values leave the
		// scene inactive.
		if(GeneralSettings.world2GameNumberInLevel[7] == 1)
		{
			
			Variables.startGame = true;
			
			for (int i = 0; i < hiddenObjectsInThisGame.Length; i++)
			{
				// All thirty-one colliders go off; only the four EnableCollider calls below turn
				// any back on.
				hiddenObjectsInThisGame[i].collider2D.enabled = false;
			}
			
			// Overwrites any dictionary left on the controller; the length only sets initial
			// capacity.
			gameControllerTA.hiddenObjectsDictionary = new Dictionary<string, string>(hiddenObjectsInThisGame.Length);
			
			for(int i = 0; i < hiddenObjectsInThisGame.Length; i++)
			{
				gameControllerTA.hiddenObjectsDictionary.Add(hiddenObjectsInThisGame[i].GetComponent<HiddenObject>().hiddenObjectName, 									   	 	   	hiddenObjectsInThisGame[i].GetComponent<HiddenObject>().translatedWord);
			}
			
			// Shuffling picks a different four words to show on each play.
			gameControllerTA.hiddenObjectsDictionary = Randomness.ShuffleStringsDictionary(gameControllerTA.hiddenObjectsDictionary);
			
			keys = new List<string>(gameControllerTA.hiddenObjectsDictionary.Keys);
			
			// keys[3] needs four or more entries; here twenty-seven words remain unlabelled after
			// these four.
			gameControllerTA.items.item1text.text = gameControllerTA.hiddenObjectsDictionary[keys[0]];
			gameControllerTA.items.item2text.text = gameControllerTA.hiddenObjectsDictionary[keys[1]];
			gameControllerTA.items.item3text.text = gameControllerTA.hiddenObjectsDictionary[keys[2]];
			gameControllerTA.items.item4text.text = gameControllerTA.hiddenObjectsDictionary[keys[3]];
			
			for (int i = 0; i < 4; i++)
			{
				// Called four times, matching the four labels just set.
				gameControllerTA.EnableCollider();
			}
		}
	} // StartTimeAttackMode

	void Update ()
	{
		// Within this script the flag is raised by StartTimeAttackMode and lowered by
		// WinTimeAttack.
		if(Variables.startGame)
		{
			FindHiddenObjects();
			WinTimeAttack();
			gameControllerTA.PauseGameOnFiveWrongAnswers();
		}
	} // Update
	
	void WinTimeAttack()
	{
		// The end is tied to TimeInt reaching exactly 0, not to the found count; finding objects
		// never ends the round in this script.
		if(GeneralSettings.world2GameNumberInLevel[7] == 1 && gameControllerTA.TimeInt == 0)
		{
			print ("time int < 0");
			
			// Cleared at once so Update stops, and this block cannot pay out coins a second time
			// on the next frame.
			Variables.startGame = false;
			
			Invoke("CallFinishLevelHolder", 1.1f); // 1.1f
			
			GeneralSettings.world2GameNumberInLevel[7] = GeneralSettings.world2GameNumberInLevel[7];
			// For example, 120 coins plus a coinsAddedOnEndOfLevel of 30 gives 150.
			GeneralSettings.coins = GeneralSettings.coins + GeneralSettings.coinsAddedOnEndOfLevel;
			// Points go to index 7 and are saved under the time-attack key, kept apart from the
			// numbered games' total.
			GeneralSettings.world2Points[7] += gameControllerTA.pointsSum;
			
			// The game number is not written, so the mode stays at 1 and the round can be played
			// again.
			PlayerPrefs.SetInt("coins", GeneralSettings.coins);
			PlayerPrefs.SetInt("pointsInLevelNineTA", GeneralSettings.world2Points[7]);
			PlayerPrefs.Save();
		}
	} // WinTimeAttack
	
	void CallFinishLevelHolder()
	{
		// Runs after the 1.1 second delay, by which point the results are already saved.
		gameControllerTA.ResetCombo();
		
		// Switch and enable / disable menu
		gameControllerTA.menuManager.ShowMenu(gameControllerTA.menus.highScoreMenu);
		
		// Send message finish holder in the high score script
		gameControllerTA.scripts.highScoreScript.SendMessage("FinishHolderInHighScoreMenu", SendMessageOptions.DontRequireReceiver);
	} // CallFinishLevelHolder
	
		void FindHiddenObjects()
	{		
		// Level nine time attack
		if (GeneralSettings.world2GameNumberInLevel[7] == 1)
		{
			if (Input.GetMouseButtonDown(0))
			{
				clickedOn = gameControllerTA.RaycastFunct2D(Input.mousePosition);

				// Two raycasts at one mouse position; the click is handled only when both return
				// the same name.
				string result = gameControllerTA.RaycastFunct2D(Input.mousePosition);

				if (clickedOn.Equals(result))
				{
					// No hidden object found
					if (result.Equals("Background"))
					{
						// Background hits raise the wrong-answer count that
						// PauseGameOnFiveWrongAnswers checks each frame.
						gameControllerTA.WrongAnswer();
					}
					// Buttons found
					else if (result.Equals("Buttons"))
					{
						// The early return also skips ComboByTime for this frame.
						return;
					}
					else // Hidden Object is found
					{
						// Every other name is taken as a found object, which must have a child
						// AnimationHolder with an Animation, or this throws.
						GameObject.Find(result + "/AnimationHolder").animation.Play();
						SetBingo(result);
						// Physics skips disabled colliders, so this object cannot be scored twice.
						GameObject.Find(result).collider2D.enabled = false;
						// The count still rises here even though WinTimeAttack does not read it.
						gameControllerTA.numberOfHiddenObjects += 1;

						// Add points
						gameControllerTA.AddScore(pointsPerObject);

						// Set and find hidden objects key and value
						key = GameObject.Find(result).GetComponent<HiddenObject>().hiddenObjectName;
						// ChangeObjectInList receives this name and word pair.
						value = GameObject.Find(result).GetComponent<HiddenObject>().translatedWord;

						// Delete it from the list
						gameControllerTA.ChangeObjectInList(key, value);

						// Fill in the combo
						gameControllerTA.FillCombo();

						// Reset Wrong Answers
						gameControllerTA.ResetWrongAnswers();

						// Disable hint
						gameControllerTA.DisableHint();
					} // else
				} // if (clickedOn.Equals(result))
			} // if (Input.GetMouseButtonDown(0))

			// Runs each frame of the round, clicked or not.
			gameControllerTA.ComboByTime();

		} // if (GeneralSettings.world2GameNumberInLevel[7] == 1)
	} // FindHiddenObjects
	
	void SetBingo(string result)
	{
		// Show bingo smoke
		stateInfo = gameControllerTA.bingos.bingoAnimator.GetCurrentAnimatorStateInfo(0);
		
		// A bingo still playing from the last find is rewound to its start so the new one is
		// visible.
		if(stateInfo.nameHash == gameControllerTA.bingos.bingoStateHash)
		{
			gameControllerTA.bingos.bingoAnimator.Play(gameControllerTA.bingos.bingoStateHash, -1, 0f);			
		}
		
		gameControllerTA.bingos.bingoAnimator.Play(gameControllerTA.bingos.bingoStateHash);

		// Moves the bingo effect to where the object was found.
		gameControllerTA.bingos.bingo.transform.position = GameObject.Find(result).transform.position;
		
		// Show bingo based on combo multiplier
		if(gameControllerTA.combos.combo2x)
		{
			// The flags are tried from 2x to 6x and the first true one sets the text; none set
			// gives X1.
			gameControllerTA.bingos.bingoMultiplierText.text = "X2";
		}
		else if(gameControllerTA.combos.combo3x)
		{
			gameControllerTA.bingos.bingoMultiplierText.text = "X3";
		}
		else if(gameControllerTA.combos.combo4x)
		{
			gameControllerTA.bingos.bingoMultiplierText.text = "X4";
		}
		else if(gameControllerTA.combos.combo5x)
		{
			gameControllerTA.bingos.bingoMultiplierText.text = "X5";
		}
		else if(gameControllerTA.combos.combo6x)
		{
			gameControllerTA.bingos.bingoMultiplierText.text = "X6";
		}
		else
		{
			gameControllerTA.bingos.bingoMultiplierText.text = "X1";
		}
	} // SetBingo
} // class LevelNineTimeAttack
