/*
 * Runs game six of level one, which gives words to twenty-seven objects and keeps twelve of them,
 * chosen by the shuffle, for each round. Awake sets every translated word and schedules StartGame.
 * When gameNumberInLevel[0] is 6, StartGame builds the shuffled name-to-word dictionary on
 * gameController, trims it to its first twelve keys and shows four of their words. Update, while
 * Variables.startGame is set, handles clicks, checks for twelve finds and lets the controller
 * pause after five wrong answers. Winning saves progress and opens the high-score menu.
 */
using System;
using System.Linq;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class LevelOneGameSix : MonoBehaviour
{

	public GameControllerLevelOne gameController;
	/// <summary>
	/// Awake assigns words to indices 0 to 26, so the array needs at least twenty-seven objects in
	/// this order.
	/// </summary>
	public GameObject[] hiddenObjectsInThisGame;
	List<string> keys;
	string clickedOn;
	string key,value;
	int pointsPerObject;
	AnimatorStateInfo stateInfo;
	
	void Awake()
	{
		clickedOn=key=value=String.Empty; 
		pointsPerObject=10000;
		hiddenObjectsInThisGame[0].GetComponent<HiddenObject>().translatedWord=LanguageManager.redApple;
		hiddenObjectsInThisGame[1].GetComponent<HiddenObject>().translatedWord=LanguageManager.greenApple;
		hiddenObjectsInThisGame[2].GetComponent<HiddenObject>().translatedWord=LanguageManager.fishBowl;
		hiddenObjectsInThisGame[3].GetComponent<HiddenObject>().translatedWord=LanguageManager.banana;
		hiddenObjectsInThisGame[4].GetComponent<HiddenObject>().translatedWord=LanguageManager.binoculars;
		hiddenObjectsInThisGame[5].GetComponent<HiddenObject>().translatedWord=LanguageManager.button;
		hiddenObjectsInThisGame[6].GetComponent<HiddenObject>().translatedWord=LanguageManager.candle;
		hiddenObjectsInThisGame[7].GetComponent<HiddenObject>().translatedWord=LanguageManager.cherry;
		hiddenObjectsInThisGame[8].GetComponent<HiddenObject>().translatedWord=LanguageManager.clock;
		hiddenObjectsInThisGame[9].GetComponent<HiddenObject>().translatedWord=LanguageManager.greenCocktail;
		hiddenObjectsInThisGame[10].GetComponent<HiddenObject>().translatedWord=LanguageManager.redcocktail;
		hiddenObjectsInThisGame[11].GetComponent<HiddenObject>().translatedWord=LanguageManager.blueCocktail;
		hiddenObjectsInThisGame[12].GetComponent<HiddenObject>().translatedWord=LanguageManager.cookingGloves;
		hiddenObjectsInThisGame[13].GetComponent<HiddenObject>().translatedWord=LanguageManager.egg;
		hiddenObjectsInThisGame[14].GetComponent<HiddenObject>().translatedWord=LanguageManager.grapes;
		hiddenObjectsInThisGame[15].GetComponent<HiddenObject>().translatedWord=LanguageManager.iceCream;
		hiddenObjectsInThisGame[16].GetComponent<HiddenObject>().translatedWord=LanguageManager.keys;
		hiddenObjectsInThisGame[17].GetComponent<HiddenObject>().translatedWord=LanguageManager.knife;
		hiddenObjectsInThisGame[18].GetComponent<HiddenObject>().translatedWord=LanguageManager.lipstick;
		hiddenObjectsInThisGame[19].GetComponent<HiddenObject>().translatedWord=LanguageManager.lizard;
		hiddenObjectsInThisGame[20].GetComponent<HiddenObject>().translatedWord=LanguageManager.muffin;
		hiddenObjectsInThisGame[21].GetComponent<HiddenObject>().translatedWord=LanguageManager.pineapple;
		hiddenObjectsInThisGame[22].GetComponent<HiddenObject>().translatedWord=LanguageManager.popcorns;
		hiddenObjectsInThisGame[23].GetComponent<HiddenObject>().translatedWord=LanguageManager.saltAndPepper;
		hiddenObjectsInThisGame[24].GetComponent<HiddenObject>().translatedWord=LanguageManager.toothbrush;
		hiddenObjectsInThisGame[25].GetComponent<HiddenObject>().translatedWord=LanguageManager.wrench;
		hiddenObjectsInThisGame[26].GetComponent<HiddenObject>().translatedWord=LanguageManager.kettle;
		Invoke ("StartGame", gameController.startGameTime);
	}
	
	void StartGame()
	{
		if (GeneralSettings.gameNumberInLevel[0]==6)
		{
			Variables.startGame = true;
			// Every object's collider is switched off, including those trimmed out of the round
			// below.
			for (int i = 0; i < hiddenObjectsInThisGame.Length; i++) hiddenObjectsInThisGame[i].collider2D.enabled = false;
			gameController.hiddenObjectsDictionary =  new Dictionary<string, string>(hiddenObjectsInThisGame.Length);
			for(int i=0;i<hiddenObjectsInThisGame.Length;i++) gameController.hiddenObjectsDictionary.Add(hiddenObjectsInThisGame[i].GetComponent<HiddenObject>().hiddenObjectName,hiddenObjectsInThisGame[i].GetComponent<HiddenObject>().translatedWord);
			gameController.hiddenObjectsDictionary = gameController.hiddenObjectsDictionary.ShuffleStringsDictionary();
			keys = new List<string> (gameController.hiddenObjectsDictionary.Keys);
			// Removes keys from the end down to index 12. With 27 keys, indices 26 to 12 go,
			// fifteen removals, leaving keys[0] to keys[11].
			for (int i = keys.Count-1; i >= 12; i--) keys.RemoveAt(i);
			// ToList copies the keys to drop first, since removing from a Dictionary while
			// enumerating its Keys throws InvalidOperationException.
			IEnumerable<string> objectsToRemove = gameController.hiddenObjectsDictionary.Keys.Except(keys).ToList();
			// Afterwards the dictionary and keys hold the same twelve names, the set that Win
			// counts against.
			foreach (string element in objectsToRemove) gameController.hiddenObjectsDictionary.Remove(element);
			// Words of the first four of the twelve kept keys fill the list slots.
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
		if (GeneralSettings.gameNumberInLevel[0]==6)
		{
			// Twelve finds, the number of keys kept in StartGame, end the round, though
			// twenty-seven objects carry words.
			if (gameController.numberOfHiddenObjects==12) 
			{
				Variables.startGame=false;	
				// The menu opens 1.1 seconds later through CallFinishLevelHolder.
				Invoke("CallFinishLevelHolder",1.1f);
				// gameNumberInLevel[0] stays at 6, so the saved game number after a win is 6
				// again.
				GeneralSettings.gameNumberInLevel[0]=6;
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
		gameController.ResetCombo();
		gameController.menuManager.ShowMenu(gameController.menus.highScoreMenu);
		gameController.scripts.highScoreScript.SendMessage("FinishHolderInHighScoreMenu");
	}
	
	void FindHiddenObjects()
	{
		if (GeneralSettings.gameNumberInLevel[0]==6)
		{
		if (Input.GetMouseButtonDown(0))
		{
			clickedOn=gameController.RaycastFunct2D(Input.mousePosition);
			string result = gameController.RaycastFunct2D(Input.mousePosition);
			// Two raycasts at the same mouse position must give the same name before the click is
			// handled.
			if (clickedOn.Equals(result))
			{
				if (result.Equals("Background")) gameController.WrongAnswer ();
				else
				{
					// A click on "Buttons" or "BuyCoins" returns before ComboByTime, so that timer
					// skips this frame.
					if (result.Equals("Buttons") || result.Equals("BuyCoins")) return;
					// The object named by the raycast needs an AnimationHolder child with an
					// Animation; GameObject.Find returns null when none is found.
					GameObject.Find(result+"/AnimationHolder").animation.Play();
					SetBingo(result);
					// The collider goes off before counting, so one object cannot raise
					// numberOfHiddenObjects twice.
					GameObject.Find(result).collider2D.enabled=false;
					gameController.numberOfHiddenObjects++;
					gameController.AddScore(pointsPerObject);
					key=GameObject.Find(result).GetComponent<HiddenObject>().hiddenObjectName;
					value=GameObject.Find(result).GetComponent<HiddenObject>().translatedWord;
					// The found name and word go to ChangeObjectInList. The combo is then filled,
					// wrong answers are reset and the hint is turned off.
					gameController.ChangeObjectInList(key,value);
					gameController.FillCombo();
					gameController.ResetWrongAnswers();
					gameController.DisableHint();
				}
			}
		}
		// Called each frame game 6 is current, with or without a click.
		gameController.ComboByTime();
		}
	}
	
	void SetBingo (string result)
	{
		stateInfo=gameController.bingos.bingoAnimator.GetCurrentAnimatorStateInfo(0);
		// If the bingo state is already current on layer 0, it is restarted at normalized time 0,
		// so each find replays it from the start.
		if (stateInfo.nameHash==gameController.bingos.bingoStateHash)
		{gameController.bingos.bingoAnimator.Play(
			gameController.bingos.bingoStateHash,-1,0);
		}
		gameController.bingos.bingoAnimator.Play(
			gameController.bingos.bingoStateHash);
		gameController.bingos.bingo.transform.position = GameObject.Find(result).transform.position;
		// The multiplier text takes the lowest set flag, checked from combo2x up: combo4x alone
		// gives X4, and none gives X1.
		if (gameController.combos.combo2x) gameController.bingos.bingoMultiplierText.text="X2";
		else if (gameController.combos.combo3x) gameController.bingos.bingoMultiplierText.text="X3";
		else if (gameController.combos.combo4x) gameController.bingos.bingoMultiplierText.text="X4";
		else if (gameController.combos.combo5x) gameController.bingos.bingoMultiplierText.text="X5";
		else if (gameController.combos.combo6x) gameController.bingos.bingoMultiplierText.text="X6";
		else gameController.bingos.bingoMultiplierText.text="X1";
	}
}
