/*
 * Runs a time attack round for level four on a pool of thirty-three hidden objects, using slot 6
 * of the game-number, points and level arrays. Start gives every object its translated word and
 * schedules StartTimeAttackMode after the controller's start delay. That method acts only when
 * slot 6 of the game number is 1: it fills and shuffles the controller's name-to-word dictionary
 * and shows four words. While Variables.startGame is set, Update scores clicked objects and ends
 * the round when the controller's TimeInt reaches 0, not when a count is reached. At the end,
 * coins and points are added and saved, but the game number is not advanced.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

public class LevelFourTimeAttack : MonoBehaviour {
	public GameControllerLevelFour gameControllerTA;
	//Array with hint objects in this game. Drag the hint objects from the Hierarchy here
	public GameObject[] hiddenObjectsInThisGame;
	/// <summary>
	/// Shuffled dictionary keys; only the first four are used, for the answer items.
	/// </summary>
	List<string> keys;
	string clickedOn;
	/// <summary>
	/// Name and word of the last object found, handed to the controller.
	/// </summary>
	string key, value;
	string test;
	int pointsPerObject;
	AnimatorStateInfo stateInfo;

	void Start () {
		clickedOn = key = value = string.Empty;
		
		pointsPerObject = 10000;
		
		// Each of the thirty-three slots gets its word by array index, so the Inspector order
		// fixes the pairing; an array shorter than thirty-three throws.
		hiddenObjectsInThisGame[0].GetComponent<HiddenObject>().translatedWord = LanguageManager.corn;
		hiddenObjectsInThisGame[1].GetComponent<HiddenObject>().translatedWord = LanguageManager.umbrella;
		hiddenObjectsInThisGame[2].GetComponent<HiddenObject>().translatedWord = LanguageManager.trumpet;
		hiddenObjectsInThisGame[3].GetComponent<HiddenObject>().translatedWord = LanguageManager.tomato;
		hiddenObjectsInThisGame[4].GetComponent<HiddenObject>().translatedWord = LanguageManager.shell;
		hiddenObjectsInThisGame[5].GetComponent<HiddenObject>().translatedWord = LanguageManager.rag;
		hiddenObjectsInThisGame[6].GetComponent<HiddenObject>().translatedWord = LanguageManager.rollingPin;
		hiddenObjectsInThisGame[7].GetComponent<HiddenObject>().translatedWord = LanguageManager.radish;
		hiddenObjectsInThisGame[8].GetComponent<HiddenObject>().translatedWord = LanguageManager.radio;
		hiddenObjectsInThisGame[9].GetComponent<HiddenObject>().translatedWord = LanguageManager.pumpkin;
		hiddenObjectsInThisGame[10].GetComponent<HiddenObject>().translatedWord = LanguageManager.pocketWatch;
		hiddenObjectsInThisGame[11].GetComponent<HiddenObject>().translatedWord = LanguageManager.plates;
		hiddenObjectsInThisGame[12].GetComponent<HiddenObject>().translatedWord = LanguageManager.pineapple;
		hiddenObjectsInThisGame[13].GetComponent<HiddenObject>().translatedWord = LanguageManager.redBellPepper;
		hiddenObjectsInThisGame[14].GetComponent<HiddenObject>().translatedWord = LanguageManager.yellowBellPepper;
		hiddenObjectsInThisGame[15].GetComponent<HiddenObject>().translatedWord = LanguageManager.paperPlane;
		hiddenObjectsInThisGame[16].GetComponent<HiddenObject>().translatedWord = LanguageManager.paperClip;
		hiddenObjectsInThisGame[17].GetComponent<HiddenObject>().translatedWord = LanguageManager.pan;
		hiddenObjectsInThisGame[18].GetComponent<HiddenObject>().translatedWord = LanguageManager.palm;
		hiddenObjectsInThisGame[19].GetComponent<HiddenObject>().translatedWord = LanguageManager.mushroom;
		hiddenObjectsInThisGame[20].GetComponent<HiddenObject>().translatedWord = LanguageManager.muffin;
		hiddenObjectsInThisGame[21].GetComponent<HiddenObject>().translatedWord = LanguageManager.mouseTrap;
		hiddenObjectsInThisGame[22].GetComponent<HiddenObject>().translatedWord = LanguageManager.lollipop;
		hiddenObjectsInThisGame[23].GetComponent<HiddenObject>().translatedWord = LanguageManager.lips;
		hiddenObjectsInThisGame[24].GetComponent<HiddenObject>().translatedWord = LanguageManager.lightBulb;
		hiddenObjectsInThisGame[25].GetComponent<HiddenObject>().translatedWord = LanguageManager.mojito;
		hiddenObjectsInThisGame[26].GetComponent<HiddenObject>().translatedWord = LanguageManager.lantern;
		hiddenObjectsInThisGame[27].GetComponent<HiddenObject>().translatedWord = LanguageManager.knife;
		hiddenObjectsInThisGame[28].GetComponent<HiddenObject>().translatedWord = LanguageManager.hourglass;
		hiddenObjectsInThisGame[29].GetComponent<HiddenObject>().translatedWord = LanguageManager.hammer;
		hiddenObjectsInThisGame[30].GetComponent<HiddenObject>().translatedWord = LanguageManager.flute;
		hiddenObjectsInThisGame[31].GetComponent<HiddenObject>().translatedWord = LanguageManager.fish;
		hiddenObjectsInThisGame[32].GetComponent<HiddenObject>().translatedWord = LanguageManager.eggplant;

				
		//starting game must be after all levels and games are set
		Invoke("StartTimeAttackMode", gameControllerTA.startGameTime);
	}
	
	/// <summary>
	/// Invoked once, startGameTime seconds after Start; it sets up the controller only when
	/// gameNumberInLevel[6] is 1.
	/// </summary>
	void StartTimeAttackMode()
	{
		if(GeneralSettings.gameNumberInLevel[6] == 1)
		{
		// Update reads this static flag, so setting it starts input handling and the timer check.
		Variables.startGame = true;
		//disable colliders on every hidden object
		for(int i = 0; i < hiddenObjectsInThisGame.Length; i++)
		{
			hiddenObjectsInThisGame[i].collider2D.enabled = false;
		}
		//Create dictionary with correct hidden objects and words in it
		gameControllerTA.hiddenObjectsDictionary = new Dictionary<string, string>(hiddenObjectsInThisGame.Length);
		for(int i = 0; i < hiddenObjectsInThisGame.Length; i++)
		{
			gameControllerTA.hiddenObjectsDictionary.Add(hiddenObjectsInThisGame[i].GetComponent<HiddenObject>().hiddenObjectName, hiddenObjectsInThisGame[i].GetComponent<HiddenObject>().translatedWord);
		}
		//Shuffle list for generating answer words
		gameControllerTA.hiddenObjectsDictionary = Randomness.ShuffleStringsDictionary(gameControllerTA.hiddenObjectsDictionary);
		// Keys are copied after the shuffle so the first four can be indexed.
		keys = new List<string>(gameControllerTA.hiddenObjectsDictionary.Keys);
		//Set the 4 answer words for the player to choose from in this game for a number of hidden objects
		gameControllerTA.items.item1text.text = gameControllerTA.hiddenObjectsDictionary[keys[0]];
		gameControllerTA.items.item2text.text = gameControllerTA.hiddenObjectsDictionary[keys[1]];
		gameControllerTA.items.item3text.text = gameControllerTA.hiddenObjectsDictionary[keys[2]];
		gameControllerTA.items.item4text.text = gameControllerTA.hiddenObjectsDictionary[keys[3]];
		
		//enable colliders on buttons for answers
		for(int i = 0; i < 4; i++)
		{
			gameControllerTA.EnableCollider();
		}
		}
	}

	/// <summary>
	/// Clicks are handled before the timer check, so a find in the final frame is still scored
	/// before the round ends.
	/// </summary>
	void Update () {
		if(Variables.startGame)
		{
		FindHiddenObjects();
		WinTimeAttack();
		gameControllerTA.PauseGameOnFiveWrongAnswers();
		}
	}
	/// <summary>
	/// Ends the round when the controller's TimeInt equals 0; numberOfHiddenObjects is still
	/// counted but never decides the outcome.
	/// </summary>
	void WinTimeAttack()
	{
		if(GeneralSettings.gameNumberInLevel[6] == 1 && gameControllerTA.TimeInt == 0)
		{
			print ("time int < 0");
			// Because the game number stays at 1, clearing this flag is what stops Update from
			// running this block again.
			Variables.startGame = false;
			// The high score menu opens 1.1 seconds later through CallFinishLevelHolder, after the
			// results below are saved.
			Invoke("CallFinishLevelHolder", 1.1f);
			GeneralSettings.gameNumberInLevel[6] = GeneralSettings.gameNumberInLevel[6];
			GeneralSettings.coins += GeneralSettings.coinsAddedOnEndOfLevel;
			// The round's pointsSum adds to the running total in slot 6 rather than replacing it.
			GeneralSettings.points[6]+= gameControllerTA.pointsSum;
			PlayerPrefs.SetInt("coins", GeneralSettings.coins);
			// Saved under its own key, with no game number, and written to disk right away by
			// Save.
			PlayerPrefs.SetInt("pointsInLevelFourTA", GeneralSettings.points[6]);			
			PlayerPrefs.Save();
		}
	}
	/// <summary>
	/// Runs once after the round ends: it clears the combo, shows the high score menu and sends
	/// FinishHolderInHighScoreMenu, which raises no error when nothing handles it.
	/// </summary>
	void CallFinishLevelHolder()
	{
		gameControllerTA.ResetCombo();
		gameControllerTA.menuManager.ShowMenu(gameControllerTA.menus.highScoreMenu);
		gameControllerTA.scripts.highScoreScript.SendMessage("FinishHolderInHighScoreMenu", SendMessageOptions.DontRequireReceiver);
	}
	/// <summary>
	/// A left click is raycast from the mouse position: Background is a wrong answer, Buttons is
	/// ignored, and any other name is taken as a found hidden object.
	/// </summary>
	void FindHiddenObjects()
	{
		if(GeneralSettings.gameNumberInLevel[6] == 1)
		{
			if(Input.GetMouseButtonDown(0))
			{
				clickedOn = gameControllerTA.RaycastFunct2D(Input.mousePosition);
				string test = gameControllerTA.RaycastFunct2D(Input.mousePosition);
				// The click is processed only when both raycasts at the same position return the
				// same name.
				if(clickedOn.Equals(test))
				{
				if(test.Equals("Background"))
				{
					gameControllerTA.WrongAnswer();
					// This return, and the one for Buttons, skips ComboByTime for the frame.
					return;
				}
				
				if(test.Equals("Buttons"))
				{
					return;
				}
				// The hit name is used as a scene path to the AnimationHolder child, whose legacy
				// Animation is played.
				GameObject.Find(test + "/AnimationHolder").animation.Play();
				SetBingo(test);
				// With its collider off, the object can no longer be hit and scored a second time.
				GameObject.Find(test).collider2D.enabled = false;
				gameControllerTA.numberOfHiddenObjects++;
				// Every find adds pointsPerObject through the controller, so the score depends on
				// how many objects are found before time runs out.
				gameControllerTA.AddScore(pointsPerObject);
				// The name and word come from the object's HiddenObject component and update the
				// controller's list before the combo, wrong-answer count and hint are handled.
				key = GameObject.Find(test).GetComponent<HiddenObject>().hiddenObjectName;
				value = GameObject.Find(test).GetComponent<HiddenObject>().translatedWord;
				gameControllerTA.ChangeObjectInList(key, value);
				gameControllerTA.FillCombo();
				gameControllerTA.ResetWrongAnswers();
				gameControllerTA.DisableHint();
				}
			}
			// Runs on every frame while slot 6 is 1, except on frames that returned early.
			gameControllerTA.ComboByTime();
		}
	}	
	void SetBingo(string result)
	{
		stateInfo = gameControllerTA.bingos.bingoAnimator.GetCurrentAnimatorStateInfo(0);
		// If the bingo state is already playing, it is first rewound to normalized time 0 so a
		// quick second find replays it from the start.
		if(stateInfo.nameHash == gameControllerTA.bingos.bingoStateHash)
		{
			gameControllerTA.bingos.bingoAnimator.Play(gameControllerTA.bingos.bingoStateHash, -1, 0f);
		}
		gameControllerTA.bingos.bingoAnimator.Play(gameControllerTA.bingos.bingoStateHash);
		// The bingo effect is placed at the found object's position.
		gameControllerTA.bingos.bingo.transform.position = 
			GameObject.Find(result).transform.position;
		
		// The first true flag from 2x to 6x sets the label: with combo4x and combo6x both set it
		// reads X4, and with none set it reads X1.
		if(gameControllerTA.combos.combo2x)
		{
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

	}
}
