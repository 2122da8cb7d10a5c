/*
 * Runs level eight's time-attack mode, gated on GeneralSettings.world2GameNumberInLevel[5] being
 * 1. Start assigns localized words to 27 scene objects and schedules StartTimeAttackMode, which
 * shuffles them into the controller's dictionary and shows four in the list. Clicks score the same
 * way as in the numbered rounds, but the round ends when the controller's TimeInt reaches 0 rather
 * than at a found count. The end adds coins and time-attack points, saves them to PlayerPrefs and
 * opens the high score menu after a delay, leaving the game number as it was.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;


public class LevelEightTimeAttack : MonoBehaviour
{
	public GameControllerLevelEight gameControllerTA;
	public GameObject[] hiddenObjectsInThisGame;
	/// <summary>
	/// Keys in shuffled order; all 27 entries stay in play.
	/// </summary>
	List<string> keys;
	string clickedOn, key, value, test;
	/// <summary>
	/// Score passed to AddScore for each find.
	/// </summary>
	int pointsPerObject;
	AnimatorStateInfo stateInfo;
	
	
	
	void Start() 
	{
		clickedOn = key = value = string.Empty;
		pointsPerObject = 10000;

		// Slots 0 to 26 take their words by position, so the array needs at least 27 elements or
		// this throws.
		hiddenObjectsInThisGame[0].GetComponent<HiddenObject>().translatedWord = LanguageManager.wine;
		hiddenObjectsInThisGame[1].GetComponent<HiddenObject>().translatedWord = LanguageManager.trumpet;
		hiddenObjectsInThisGame[2].GetComponent<HiddenObject>().translatedWord = LanguageManager.tea;
		hiddenObjectsInThisGame[3].GetComponent<HiddenObject>().translatedWord = LanguageManager.sun;
		hiddenObjectsInThisGame[4].GetComponent<HiddenObject>().translatedWord = LanguageManager.heelShoe;
		hiddenObjectsInThisGame[5].GetComponent<HiddenObject>().translatedWord = LanguageManager.scorpion;
		hiddenObjectsInThisGame[6].GetComponent<HiddenObject>().translatedWord = LanguageManager.flowers;
		hiddenObjectsInThisGame[7].GetComponent<HiddenObject>().translatedWord = LanguageManager.pancakes;
		hiddenObjectsInThisGame[8].GetComponent<HiddenObject>().translatedWord = LanguageManager.muffin;
		hiddenObjectsInThisGame[9].GetComponent<HiddenObject>().translatedWord = LanguageManager.carmine;
		hiddenObjectsInThisGame[10].GetComponent<HiddenObject>().translatedWord = LanguageManager.cellphone;
		hiddenObjectsInThisGame[11].GetComponent<HiddenObject>().translatedWord = LanguageManager.horse;
		hiddenObjectsInThisGame[12].GetComponent<HiddenObject>().translatedWord = LanguageManager.guitar;
		hiddenObjectsInThisGame[13].GetComponent<HiddenObject>().translatedWord = LanguageManager.gramophone;
		hiddenObjectsInThisGame[14].GetComponent<HiddenObject>().translatedWord = LanguageManager.goldenRecord;
		hiddenObjectsInThisGame[15].GetComponent<HiddenObject>().translatedWord = LanguageManager.greenGlasses;
		hiddenObjectsInThisGame[16].GetComponent<HiddenObject>().translatedWord = LanguageManager.present;
		hiddenObjectsInThisGame[17].GetComponent<HiddenObject>().translatedWord = LanguageManager.fruitBasket;
		hiddenObjectsInThisGame[18].GetComponent<HiddenObject>().translatedWord = LanguageManager.brancin;
		hiddenObjectsInThisGame[19].GetComponent<HiddenObject>().translatedWord = LanguageManager.eiffelTower;
		hiddenObjectsInThisGame[20].GetComponent<HiddenObject>().translatedWord = LanguageManager.discoball;		
		hiddenObjectsInThisGame[21].GetComponent<HiddenObject>().translatedWord = LanguageManager.clock;
		hiddenObjectsInThisGame[22].GetComponent<HiddenObject>().translatedWord = LanguageManager.cat;
		hiddenObjectsInThisGame[23].GetComponent<HiddenObject>().translatedWord = LanguageManager.candles;
		hiddenObjectsInThisGame[24].GetComponent<HiddenObject>().translatedWord = LanguageManager.cameraHO;
		hiddenObjectsInThisGame[25].GetComponent<HiddenObject>().translatedWord = LanguageManager.cake;
		hiddenObjectsInThisGame[26].GetComponent<HiddenObject>().translatedWord = LanguageManager.bread;
		
		// Called by its string name after the controller's start delay; the gate on index 5 is
		// checked only at that moment.
		Invoke("StartTimeAttackMode", gameControllerTA.startGameTime);
	}


	void StartTimeAttackMode()
	{
		if (GeneralSettings.world2GameNumberInLevel[5] == 1) 
		{
			Variables.startGame = true;
			
			for(int i = 0; i < hiddenObjectsInThisGame.Length; i++)
			{
				// Colliders stay disabled until the controller turns them on.
				hiddenObjectsInThisGame[i].collider2D.enabled = false;
			}
		
			gameControllerTA.hiddenObjectsDictionary = new Dictionary<string, string>(hiddenObjectsInThisGame.Length);	
			
			for(int i = 0; i < hiddenObjectsInThisGame.Length; i++)
			{
			    // Each hiddenObjectName must be unique, or Add throws.
			    gameControllerTA.hiddenObjectsDictionary.Add(hiddenObjectsInThisGame[i].GetComponent<HiddenObject>().hiddenObjectName, 
															hiddenObjectsInThisGame[i].GetComponent<HiddenObject>().translatedWord);
			}
			gameControllerTA.hiddenObjectsDictionary = Randomness.ShuffleStringsDictionary(gameControllerTA.hiddenObjectsDictionary);
			keys = new List<string>(gameControllerTA.hiddenObjectsDictionary.Keys);		
			
			// The first four shuffled entries fill the labels.
			gameControllerTA.items.item1text.text = gameControllerTA.hiddenObjectsDictionary[keys[0]];
			gameControllerTA.items.item2text.text = gameControllerTA.hiddenObjectsDictionary[keys[1]];
			gameControllerTA.items.item3text.text = gameControllerTA.hiddenObjectsDictionary[keys[2]];
			gameControllerTA.items.item4text.text = gameControllerTA.hiddenObjectsDictionary[keys[3]];

			// One call for each label.
			for (int i = 0; i < 4; i++)
			{
				gameControllerTA.EnableCollider();
			}			
		}	
	}


    void Update()
    {
		if (Variables.startGame)
		{
        	FindHiddenObjects();
			// Checked every frame, so the round ends on the first frame TimeInt reads 0.
			WinTimeAttack();
			gameControllerTA.PauseGameOnFiveWrongAnswers();
		}
    }
	

	void WinTimeAttack()
	{	
		// Time, not the number found, ends this mode; numberOfHiddenObjects is not compared here.
		if (GeneralSettings.world2GameNumberInLevel[5] == 1 && gameControllerTA.TimeInt == 0)
		{
			print("time int < 0");
			// Clearing the flag stops Update, so the reward is paid only once.
			Variables.startGame = false;			
			// The delay gives the last animations time to play before the high score menu opens.
			Invoke("CallFinishLevelHolder", 1.1f);
			GeneralSettings.world2GameNumberInLevel[5] = GeneralSettings.world2GameNumberInLevel[5];
			GeneralSettings.coins += GeneralSettings.coinsAddedOnEndOfLevel;
			// Points go to slot 5, which is kept apart from the story rounds' slot 4.
			GeneralSettings.world2Points[5] += gameControllerTA.pointsSum;
			
			// Only coins and time-attack points are saved; the game number key is not written.
			PlayerPrefs.SetInt("coins", GeneralSettings.coins);
			PlayerPrefs.SetInt("pointsInLevelEightTA", GeneralSettings.world2Points[5]);
			PlayerPrefs.Save();
		}
	}


	void CallFinishLevelHolder()
	{
		gameControllerTA.ResetCombo();
		gameControllerTA.menuManager.ShowMenu(gameControllerTA.menus.highScoreMenu);
		gameControllerTA.scripts.highScoreScript.SendMessage("FinishHolderInHighScoreMenu");
	}


	void FindHiddenObjects()
	{
		if (GeneralSettings.world2GameNumberInLevel[5] == 1)
		{	
			if (Input.GetMouseButtonDown(0))
			{	
				// The hit's name decides the outcome: Background means a wrong answer, Buttons is
				// ignored, and anything else is taken as a found object.
				clickedOn = gameControllerTA.RaycastFunct2D(Input.mousePosition);
				string result = gameControllerTA.RaycastFunct2D(Input.mousePosition);

    			if (clickedOn.Equals(result))
				{	
					if (result.Equals("Background"))
					{
						gameControllerTA.WrongAnswer();
						return;
					}
					
					if (result.Equals("Buttons"))
					{
						return;
					}
					
					//Playing the animation on the current object
					GameObject.Find(result + "/AnimationHolder").animation.Play();

					// The found object's name must resolve through GameObject.Find and have an
					// AnimationHolder child.
					SetBingo(result);
					// Turning the collider off keeps a second click on the same object from
					// scoring again.
					GameObject.Find(result).collider2D.enabled = false;
					gameControllerTA.numberOfHiddenObjects++;
					gameControllerTA.AddScore(pointsPerObject);
					key = GameObject.Find(result).GetComponent<HiddenObject>().hiddenObjectName;
					value = GameObject.Find(result).GetComponent<HiddenObject>().translatedWord;
					// Gives the controller the found name and word for its list.
					gameControllerTA.ChangeObjectInList(key, value);
				
					gameControllerTA.FillCombo();				
					gameControllerTA.ResetWrongAnswers();
					gameControllerTA.DisableHint();
				}
			}	
		
			// Runs every frame while the mode is active, not only on clicks.
			gameControllerTA.ComboByTime();
		}
	}


	#region SetBingo
	void SetBingo(string result)
	{
		// Reads layer 0 to see whether bingo is already showing, so a quick second find restarts
		// it from time 0.
		stateInfo = gameControllerTA.bingos.bingoAnimator.GetCurrentAnimatorStateInfo(0);
		if (stateInfo.nameHash == gameControllerTA.bingos.bingoStateHash )
		{	
			// We need to reset from the beginning
    		gameControllerTA.bingos.bingoAnimator.Play(gameControllerTA.bingos.bingoStateHash, -1, 0f);
		}
		gameControllerTA.bingos.bingoAnimator.Play(gameControllerTA.bingos.bingoStateHash);
		// Moves the bingo effect onto the found object.
		gameControllerTA.bingos.bingo.transform.position = GameObject.Find(result).transform.position;

		// The first flag set from 2x to 6x picks the label. For example, combo5x alone shows X5,
		// and no flag set shows X1.
		if (gameControllerTA.combos.combo2x)
		{
			gameControllerTA.bingos.bingoMultiplierText.text = "X2";
		}
		else if (gameControllerTA.combos.combo3x)
		{
			gameControllerTA.bingos.bingoMultiplierText.text = "X3";
		}
		else if (gameControllerTA.combos.combo4x)
		{
			gameControllerTA.bingos.bingoMultiplierText.text = "X4";
		}
		else if (gameControllerTA.combos.combo5x)
		{
			gameControllerTA.bingos.bingoMultiplierText.text = "X5";
		}
		else if (gameControllerTA.combos.combo6x)
		{
			gameControllerTA.bingos.bingoMultiplierText.text = "X6";
		}
		else
		{
			gameControllerTA.bingos.bingoMultiplierText.text = "X1";
		}
	}
	#endregion
}
