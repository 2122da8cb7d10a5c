/*
 * Runs the first game of level one, a short hidden-object round over four objects. Awake sets each
 * object's translated word and schedules StartGame. StartGame, only when gameNumberInLevel[0] is
 * 1, builds and shuffles the controller's name-to-word dictionary and shows four words in the list
 * slots. While Variables.startGame is set, each frame handles a click, checks for four finds and
 * lets the controller pause after five wrong answers. Winning saves the next game number, coins
 * and points, then opens the high-score menu.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

public class LevelOneGameOne : MonoBehaviour
{

	public GameControllerLevelOne gameController;
	/// <summary>
	/// Awake gives words to indices 0 to 3, and Win ends the game at four finds, so the array needs
	/// at least four entries in this order.
	/// </summary>
	public GameObject[] hiddenObjectsInThisGame;
	List<string> keys;
	string clickedOn;
	string key,value,test;
	int pointsPerObject;
	AnimatorStateInfo stateInfo;
	
	void Awake()
	{
		clickedOn=key=value=String.Empty; 
		pointsPerObject=10000;
		hiddenObjectsInThisGame[0].GetComponent<HiddenObject>().translatedWord=LanguageManager.button;
		hiddenObjectsInThisGame[1].GetComponent<HiddenObject>().translatedWord=LanguageManager.binoculars;
		hiddenObjectsInThisGame[2].GetComponent<HiddenObject>().translatedWord=LanguageManager.fishBowl;
		hiddenObjectsInThisGame[3].GetComponent<HiddenObject>().translatedWord=LanguageManager.banana;
		Invoke ("StartGame", gameController.startGameTime);
	}

	void StartGame()
	{
		if (GeneralSettings.gameNumberInLevel[0]==1)
		{
			Variables.startGame = true;
			for (int i = 0; i < hiddenObjectsInThisGame.Length; i++) hiddenObjectsInThisGame[i].collider2D.enabled = false;
			gameController.hiddenObjectsDictionary =  new Dictionary<string, string>(hiddenObjectsInThisGame.Length);
			// Dictionary.Add throws an ArgumentException if two objects share a hiddenObjectName.
			for(int i=0;i<hiddenObjectsInThisGame.Length;i++) gameController.hiddenObjectsDictionary.Add(hiddenObjectsInThisGame[i].GetComponent<HiddenObject>().hiddenObjectName,hiddenObjectsInThisGame[i].GetComponent<HiddenObject>().translatedWord);
			gameController.hiddenObjectsDictionary = gameController.hiddenObjectsDictionary.ShuffleStringsDictionary();
			// keys[0] to keys[3] are the first four names of the shuffled set, one per list slot.
			keys = new List<string> (gameController.hiddenObjectsDictionary.Keys);
			gameController.items.item1text.text = gameController.hiddenObjectsDictionary[keys[0]];
			gameController.items.item2text.text = gameController.hiddenObjectsDictionary[keys[1]];
			gameController.items.item3text.text = gameController.hiddenObjectsDictionary[keys[2]];
			gameController.items.item4text.text = gameController.hiddenObjectsDictionary[keys[3]];
			for (int i=0; i<4; i++) gameController.EnableCollider ();
		}
	}

	void Update()
	{
			if (Variables.startGame)
		{
				FindHiddenObjects();
				Win();	
				gameController.PauseGameOnFiveWrongAnswers();
		}
	}

	void Win()
	{
		if (GeneralSettings.gameNumberInLevel[0]==1)
		{
			if (gameController.numberOfHiddenObjects==4) 
			{
				// Clearing the flag stops Update, so Win's rewards are granted once.
				Variables.startGame=false;	
				Invoke("CallFinishLevelHolder",1.1f);
				// Level one moves from game 1 to 2 before the number is saved.
				GeneralSettings.gameNumberInLevel[0]++;
				GeneralSettings.coins+=GeneralSettings.coinsAddedOnEndOfLevel;
				GeneralSettings.points[0]+=gameController.pointsSum;
				PlayerPrefs.SetInt("levelOneGameNumber",GeneralSettings.gameNumberInLevel[0]);
				PlayerPrefs.SetInt("coins",GeneralSettings.coins);	
				PlayerPrefs.SetInt("pointsInLevelOne",GeneralSettings.points[0]);
				PlayerPrefs.Save();
				}
			}
	}
	
	void CallFinishLevelHolder()
	{
			// Runs 1.1 seconds after the win and resets the combo before the high-score menu is
			// shown.
			gameController.ResetCombo();
			gameController.menuManager.ShowMenu(gameController.menus.highScoreMenu);
			gameController.scripts.highScoreScript.SendMessage("FinishHolderInHighScoreMenu");
	}

	void FindHiddenObjects()
	{
			if (GeneralSettings.gameNumberInLevel[0]==1)
			{
				if (Input.GetMouseButtonDown(0))
						{
								clickedOn=gameController.RaycastFunct2D(Input.mousePosition);
								string result = gameController.RaycastFunct2D(Input.mousePosition);
								if (clickedOn.Equals(result))
									{
									// Background clicks are wrong answers; any other name except
									// Buttons and BuyCoins is treated as a found object.
									if (result.Equals("Background")) gameController.WrongAnswer ();
									else
									{
										// Clicks on Buttons or BuyCoins leave without reaching
										// ComboByTime this frame.
										if (result.Equals("Buttons")||result.Equals("BuyCoins")) return;
										GameObject.Find(result+"/AnimationHolder").animation.Play();
										SetBingo(result);
										// Turning the collider off before the count keeps the same
										// object from being found twice.
										GameObject.Find(result).collider2D.enabled=false;
										gameController.numberOfHiddenObjects++;
										gameController.AddScore(pointsPerObject);
										key=GameObject.Find(result).GetComponent<HiddenObject>().hiddenObjectName;
										value=GameObject.Find(result).GetComponent<HiddenObject>().translatedWord;
										gameController.ChangeObjectInList(key,value);
										gameController.FillCombo();
										gameController.ResetWrongAnswers();
										gameController.DisableHint();
									}
								}
						}
						gameController.ComboByTime();
					}
	}

	void SetBingo (string result)
	{
		stateInfo=gameController.bingos.bingoAnimator.GetCurrentAnimatorStateInfo(0);
		// A bingo animation already playing on layer 0 is rewound to time 0 before being played
		// again.
		if (stateInfo.nameHash==gameController.bingos.bingoStateHash)
		{gameController.bingos.bingoAnimator.Play(
			gameController.bingos.bingoStateHash,-1,0);
		}
		gameController.bingos.bingoAnimator.Play(
			gameController.bingos.bingoStateHash);
		gameController.bingos.bingo.transform.position = GameObject.Find(result).transform.position;
		// combo2x is checked first and combo6x last; with no flag set the text shows X1.
		if (gameController.combos.combo2x) gameController.bingos.bingoMultiplierText.text="X2";
		else if (gameController.combos.combo3x) gameController.bingos.bingoMultiplierText.text="X3";
		else if (gameController.combos.combo4x) gameController.bingos.bingoMultiplierText.text="X4";
		else if (gameController.combos.combo5x) gameController.bingos.bingoMultiplierText.text="X5";
		else if (gameController.combos.combo6x) gameController.bingos.bingoMultiplierText.text="X6";
		else gameController.bingos.bingoMultiplierText.text="X1";
	}
}
