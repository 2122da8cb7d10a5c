/*
 * Runs game five of level one, a hidden-object round over twelve objects. Awake gives each object
 * its translated word and schedules StartGame after gameController.startGameTime. StartGame, only
 * when the stored game number for level one is 5, builds a shuffled name-to-word dictionary on the
 * shared controller and fills the four on-screen list slots. While the static Variables.startGame
 * flag is set, Update calls FindHiddenObjects, Win and the controller's wrong-answer pause check
 * in that order each frame. Each click on an object other than Background, Buttons or BuyCoins
 * scores and hands its word to the controller, and the twelfth find saves progress and opens the
 * high-score menu.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

public class LevelOneGameFive : MonoBehaviour
{

	public GameControllerLevelOne gameController;
	/// <summary>
	/// Awake assigns words by index 0 to 11, so the array needs at least twelve entries in this
	/// order. StartGame also reads four shuffled keys, so it needs at least four objects.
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
			hiddenObjectsInThisGame[0].GetComponent<HiddenObject>().translatedWord=LanguageManager.muffin;
			hiddenObjectsInThisGame[1].GetComponent<HiddenObject>().translatedWord=LanguageManager.egg;
			hiddenObjectsInThisGame[2].GetComponent<HiddenObject>().translatedWord=LanguageManager.cookingGloves;
			hiddenObjectsInThisGame[3].GetComponent<HiddenObject>().translatedWord=LanguageManager.clock;
			hiddenObjectsInThisGame[4].GetComponent<HiddenObject>().translatedWord=LanguageManager.cherry;
			hiddenObjectsInThisGame[5].GetComponent<HiddenObject>().translatedWord=LanguageManager.candle;
			hiddenObjectsInThisGame[6].GetComponent<HiddenObject>().translatedWord=LanguageManager.button;
			hiddenObjectsInThisGame[7].GetComponent<HiddenObject>().translatedWord=LanguageManager.binoculars;
			hiddenObjectsInThisGame[8].GetComponent<HiddenObject>().translatedWord=LanguageManager.banana;
			hiddenObjectsInThisGame[9].GetComponent<HiddenObject>().translatedWord=LanguageManager.fishBowl;
			hiddenObjectsInThisGame[10].GetComponent<HiddenObject>().translatedWord=LanguageManager.pineapple;
			hiddenObjectsInThisGame[11].GetComponent<HiddenObject>().translatedWord=LanguageManager.kettle;
		Invoke ("StartGame", gameController.startGameTime);
	}

	void StartGame()
	{
		if (GeneralSettings.gameNumberInLevel[0]==5)
		{
			Variables.startGame = true;
			for (int i = 0; i < hiddenObjectsInThisGame.Length; i++) hiddenObjectsInThisGame[i].collider2D.enabled = false;
			gameController.hiddenObjectsDictionary =  new Dictionary<string, string>(hiddenObjectsInThisGame.Length);
			// Keyed by hiddenObjectName, so two objects with the same name make Dictionary.Add
			// throw an ArgumentException.
			for(int i=0;i<hiddenObjectsInThisGame.Length;i++) gameController.hiddenObjectsDictionary.Add(hiddenObjectsInThisGame[i].GetComponent<HiddenObject>().hiddenObjectName,hiddenObjectsInThisGame[i].GetComponent<HiddenObject>().translatedWord);
			gameController.hiddenObjectsDictionary = gameController.hiddenObjectsDictionary.ShuffleStringsDictionary();
			keys = new List<string> (gameController.hiddenObjectsDictionary.Keys);
			// The four list texts show the words of the first four shuffled keys.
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
		if (GeneralSettings.gameNumberInLevel[0]==5)
		{
			if (gameController.numberOfHiddenObjects==12) 
			{
				// Clearing the shared flag first keeps Update from calling Win again, so coins and
				// points are added once.
				Variables.startGame=false;	
				Invoke("CallFinishLevelHolder",1.1f);
				// The game number is set to 6 directly; from 5 this equals an increment.
				GeneralSettings.gameNumberInLevel[0]=6;
				GeneralSettings.coins+=GeneralSettings.coinsAddedOnEndOfLevel;
				GeneralSettings.points[0]+=gameController.pointsSum;
				// Game number, coins and points are written to PlayerPrefs and saved together.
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
		if (GeneralSettings.gameNumberInLevel[0]==5)
		{
		// GetMouseButtonDown(0) is true only in the frame the left button goes down, so holding it
		// counts once.
		if (Input.GetMouseButtonDown(0))
		{
			clickedOn=gameController.RaycastFunct2D(Input.mousePosition);
			string result = gameController.RaycastFunct2D(Input.mousePosition);
			if (clickedOn.Equals(result))
			{
			if (result.Equals("Background")) gameController.WrongAnswer ();
			else
			{
				// A click on "Buttons" or "BuyCoins" returns before ComboByTime, so that timer is
				// not advanced this frame.
				if (result.Equals("Buttons") || result.Equals("BuyCoins")) return;
				GameObject.Find(result+"/AnimationHolder").animation.Play();
				SetBingo(result);
				// The found object's collider is turned off before counting, so it cannot be
				// clicked and counted again.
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
		// Runs every frame while game 5 is current, clicked or not.
		gameController.ComboByTime();
		}
	}

	void SetBingo (string result)
	{
		stateInfo=gameController.bingos.bingoAnimator.GetCurrentAnimatorStateInfo(0);
		// When layer 0 is already in the bingo state, Play at normalized time 0 rewinds it, so a
		// quick second find restarts the effect.
		if (stateInfo.nameHash==gameController.bingos.bingoStateHash)
		{gameController.bingos.bingoAnimator.Play(
			gameController.bingos.bingoStateHash,-1,0);
		}
		gameController.bingos.bingoAnimator.Play(
			gameController.bingos.bingoStateHash);
		gameController.bingos.bingo.transform.position = GameObject.Find(result).transform.position;
		// The first set flag from combo2x to combo6x wins: with combo3x and combo5x both set the
		// text is X3, and with none set it is X1.
		if (gameController.combos.combo2x) gameController.bingos.bingoMultiplierText.text="X2";
		else if (gameController.combos.combo3x) gameController.bingos.bingoMultiplierText.text="X3";
		else if (gameController.combos.combo4x) gameController.bingos.bingoMultiplierText.text="X4";
		else if (gameController.combos.combo5x) gameController.bingos.bingoMultiplierText.text="X5";
		else if (gameController.combos.combo6x) gameController.bingos.bingoMultiplierText.text="X6";
		else gameController.bingos.bingoMultiplierText.text="X1";
	}
}
