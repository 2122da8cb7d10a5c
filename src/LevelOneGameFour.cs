/*
 * Drives game four of level one, where ten hidden objects must be found. Awake writes a translated
 * word into each object's HiddenObject component and delays StartGame by the controller's
 * startGameTime. If level one is on game 4, StartGame disables every object's collider, puts a
 * shuffled name-to-word dictionary on gameController and shows four words in the list slots.
 * Update then runs click handling, the win check and the five-wrong-answers pause each frame until
 * Win clears Variables.startGame after the tenth find.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

public class LevelOneGameFour : MonoBehaviour
{

	public GameControllerLevelOne gameController;
	/// <summary>
	/// Indices 0 to 9 get words in Awake, so the inspector array must hold at least ten objects in
	/// that order.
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
		hiddenObjectsInThisGame[0].GetComponent<HiddenObject>().translatedWord=LanguageManager.kettle;
		hiddenObjectsInThisGame[1].GetComponent<HiddenObject>().translatedWord=LanguageManager.wrench;
		hiddenObjectsInThisGame[2].GetComponent<HiddenObject>().translatedWord=LanguageManager.toothbrush;	
		hiddenObjectsInThisGame[3].GetComponent<HiddenObject>().translatedWord=LanguageManager.saltAndPepper;
		hiddenObjectsInThisGame[4].GetComponent<HiddenObject>().translatedWord=LanguageManager.popcorns;
		hiddenObjectsInThisGame[5].GetComponent<HiddenObject>().translatedWord=LanguageManager.muffin;
		hiddenObjectsInThisGame[6].GetComponent<HiddenObject>().translatedWord=LanguageManager.iceCream;
		hiddenObjectsInThisGame[7].GetComponent<HiddenObject>().translatedWord=LanguageManager.grapes;
		hiddenObjectsInThisGame[8].GetComponent<HiddenObject>().translatedWord=LanguageManager.binoculars;
		hiddenObjectsInThisGame[9].GetComponent<HiddenObject>().translatedWord=LanguageManager.pineapple;
		Invoke ("StartGame", gameController.startGameTime);
	}
	
	void StartGame()
	{
		if (GeneralSettings.gameNumberInLevel[0]==4)
		{
			Variables.startGame = true;
			for (int i = 0; i < hiddenObjectsInThisGame.Length; i++) hiddenObjectsInThisGame[i].collider2D.enabled = false;
			gameController.hiddenObjectsDictionary =  new Dictionary<string, string>(hiddenObjectsInThisGame.Length);
			for(int i=0;i<hiddenObjectsInThisGame.Length;i++) gameController.hiddenObjectsDictionary.Add(hiddenObjectsInThisGame[i].GetComponent<HiddenObject>().hiddenObjectName,hiddenObjectsInThisGame[i].GetComponent<HiddenObject>().translatedWord);
			// ShuffleStringsDictionary hands back a new dictionary, which replaces the ordered one
			// on the controller.
			gameController.hiddenObjectsDictionary = gameController.hiddenObjectsDictionary.ShuffleStringsDictionary();
			keys = new List<string> (gameController.hiddenObjectsDictionary.Keys);
			gameController.items.item1text.text = gameController.hiddenObjectsDictionary[keys[0]];
			gameController.items.item2text.text = gameController.hiddenObjectsDictionary[keys[1]];
			gameController.items.item3text.text = gameController.hiddenObjectsDictionary[keys[2]];
			gameController.items.item4text.text = gameController.hiddenObjectsDictionary[keys[3]];
			for (int i=0; i<4; i++) gameController.EnableCollider ();
		}
	}
	
	/// <summary>
	/// Win follows FindHiddenObjects in the same frame, so the click on the tenth object ends the
	/// round at once.
	/// </summary>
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
		if (GeneralSettings.gameNumberInLevel[0]==4)
		{
			// Ten finds, one per object given a word in Awake, complete the game.
			if (gameController.numberOfHiddenObjects==10) 
			{
				Variables.startGame=false;	
				// CallFinishLevelHolder runs 1.1 seconds later, not in this frame.
				Invoke("CallFinishLevelHolder",1.1f);
				// Moves level one from game 4 to game 5, the value then saved under
				// levelOneGameNumber.
				GeneralSettings.gameNumberInLevel[0]++;
				GeneralSettings.coins+=GeneralSettings.coinsAddedOnEndOfLevel;
				// The controller's pointsSum is added to level one's stored total at index 0.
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
		if (GeneralSettings.gameNumberInLevel[0]==4)
		{
		if (Input.GetMouseButtonDown(0))
		{
			clickedOn=gameController.RaycastFunct2D(Input.mousePosition);
			// Both raycasts use the same mouse position; the branch runs only when their names are
			// equal.
			string result = gameController.RaycastFunct2D(Input.mousePosition);
			if (clickedOn.Equals(result))
			{
				if (result.Equals("Background")) gameController.WrongAnswer ();
				else
				{
					// A click on "Buttons" or "BuyCoins" returns before ComboByTime, so that timer
					// skips this frame.
					if (result.Equals("Buttons") || result.Equals("BuyCoins")) return;
					// Requires the clicked object to have an AnimationHolder child with an
					// Animation, since GameObject.Find returns null when none matches.
					GameObject.Find(result+"/AnimationHolder").animation.Play();
					SetBingo(result);
					GameObject.Find(result).collider2D.enabled=false;
					gameController.numberOfHiddenObjects++;
					// Every find passes pointsPerObject, 10000, to AddScore.
					gameController.AddScore(pointsPerObject);
					key=GameObject.Find(result).GetComponent<HiddenObject>().hiddenObjectName;
					value=GameObject.Find(result).GetComponent<HiddenObject>().translatedWord;
					// After scoring, the name and word go to ChangeObjectInList. The combo is then
					// filled, wrong answers are reset and the hint is disabled.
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
		if (stateInfo.nameHash==gameController.bingos.bingoStateHash)
		{gameController.bingos.bingoAnimator.Play(
			gameController.bingos.bingoStateHash,-1,0);
		}
		gameController.bingos.bingoAnimator.Play(
			gameController.bingos.bingoStateHash);
		gameController.bingos.bingo.transform.position = GameObject.Find(result).transform.position;
		if (gameController.combos.combo2x) gameController.bingos.bingoMultiplierText.text="X2";
		else if (gameController.combos.combo3x) gameController.bingos.bingoMultiplierText.text="X3";
		else if (gameController.combos.combo4x) gameController.bingos.bingoMultiplierText.text="X4";
		else if (gameController.combos.combo5x) gameController.bingos.bingoMultiplierText.text="X5";
		else if (gameController.combos.combo6x) gameController.bingos.bingoMultiplierText.text="X6";
		else gameController.bingos.bingoMultiplierText.text="X1";
	}
}
