/*
 * Runs the round whose number in the third entry of world2GameNumberInLevel is 3, using eight
 * hidden objects. Start sets each object's localized word and delays StartGame by the controller's
 * start time; StartGame puts all eight into the controller's dictionary, shuffles it and shows
 * four words. Update then handles clicks, checks for a win and checks the wrong-answer pause each
 * frame. After eight finds, Win advances the stored game number, adds coins and points, saves them
 * and opens the high-score menu 1.1 seconds later.
 */
using UnityEngine;
using System.Collections.Generic;

public class LevelSevenGameThree : MonoBehaviour 
{	
	public GameControllerLevelSeven gameController;
	public GameObject[] hiddenObjectsInThisGame;
		
	private List<string> keys;	

	private string clickedOn, key, value, test;
	
	private int pointsPerObject;
		
	private AnimatorStateInfo stateInfo;
	
	void Start() 
	{
		clickedOn = key = value = string.Empty;

		pointsPerObject = 10000;

		// Indexes 0 to 7 are set, so the array needs at least eight objects; an object's word
		// depends on its position in the array.
		hiddenObjectsInThisGame[0].GetComponent<HiddenObject>().translatedWord = LanguageManager.dice;
		hiddenObjectsInThisGame[1].GetComponent<HiddenObject>().translatedWord = LanguageManager.cookingCap;
		hiddenObjectsInThisGame[2].GetComponent<HiddenObject>().translatedWord = LanguageManager.clothesHanger;
		hiddenObjectsInThisGame[3].GetComponent<HiddenObject>().translatedWord = LanguageManager.clock;
		hiddenObjectsInThisGame[4].GetComponent<HiddenObject>().translatedWord = LanguageManager.candyCane;
		hiddenObjectsInThisGame[5].GetComponent<HiddenObject>().translatedWord = LanguageManager.candle;
		hiddenObjectsInThisGame[6].GetComponent<HiddenObject>().translatedWord = LanguageManager.cactus;
		hiddenObjectsInThisGame[7].GetComponent<HiddenObject>().translatedWord = LanguageManager.butterfly;

		Invoke("StartGame", gameController.startGameTime);
	}
	
	private void StartGame()
	{		
		// Only round 3 proceeds; otherwise the scheduled call does nothing.
		if (GeneralSettings.world2GameNumberInLevel[2] == 3)
		{
			Variables.startGame = true;
			
			for (int i = 0; i < hiddenObjectsInThisGame.Length; i++)
			{
				// Colliders begin disabled, so no object can be hit until one is turned back on.
				hiddenObjectsInThisGame[i].collider2D.enabled = false;
			}

			gameController.hiddenObjectsDictionary = new Dictionary<string, string>(hiddenObjectsInThisGame.Length);
			
			for (int i = 0; i < hiddenObjectsInThisGame.Length; i++)
			{
				// Every object is added with no trimming; a repeated hiddenObjectName makes Add
				// throw.
				gameController.hiddenObjectsDictionary.Add(hiddenObjectsInThisGame[i].GetComponent<HiddenObject>().hiddenObjectName, hiddenObjectsInThisGame[i].GetComponent<HiddenObject>().translatedWord);
			}
			
			gameController.hiddenObjectsDictionary = Randomness.ShuffleStringsDictionary(gameController.hiddenObjectsDictionary);
			
			// Keys come out in shuffled order, and the first four fill the item labels.
			keys = new List<string>(gameController.hiddenObjectsDictionary.Keys);	

			gameController.items.item1text.text = gameController.hiddenObjectsDictionary[keys[0]];
			gameController.items.item2text.text = gameController.hiddenObjectsDictionary[keys[1]];				
			gameController.items.item3text.text = gameController.hiddenObjectsDictionary[keys[2]];						
			gameController.items.item4text.text = gameController.hiddenObjectsDictionary[keys[3]];
			
			for (int i = 0; i < 4; i++)
			{
				gameController.EnableCollider();
			}
		}
	}
	
	private void Update()
	{
		if (Variables.startGame)
		{
			// FindHiddenObjects runs before Win, so the eighth find ends the round in that same
			// frame.
			FindHiddenObjects();
			
			Win ();

			gameController.PauseGameOnFiveWrongAnswers();
		}
	}
	
	private void Win()
	{
		// Eight matches the number of objects put in the dictionary.
		if (GeneralSettings.world2GameNumberInLevel[2] == 3 && gameController.numberOfHiddenObjects == 8)
		{		
			// Cleared before the rewards so Update stops calling Win and the coins are added once.
			Variables.startGame = false;
			
			Invoke("CallFinishLevelHolder", 1.1f);
			
			// Incrementing moves the saved number from 3 to 4, after which this script's guards no
			// longer pass.
			GeneralSettings.world2GameNumberInLevel[2]++;			
			GeneralSettings.coins += GeneralSettings.coinsAddedOnEndOfLevel;
			GeneralSettings.world2Points[2] += gameController.pointsSum;
			
			PlayerPrefs.SetInt("levelSevenGameNumber", GeneralSettings.world2GameNumberInLevel[2]);
			PlayerPrefs.SetInt("coins", GeneralSettings.coins);
			PlayerPrefs.SetInt("pointsInLevelSeven", GeneralSettings.world2Points[2]);
			PlayerPrefs.Save();
		}
	}
	
	private void CallFinishLevelHolder()
	{
		gameController.ResetCombo();
		
		gameController.menuManager.ShowMenu(gameController.menus.highScoreMenu);
		
		gameController.scripts.highScoreScript.SendMessage("FinishHolderInHighScoreMenu");
	}
	
	private void FindHiddenObjects()
	{
		if (GeneralSettings.world2GameNumberInLevel[2] == 3)
		{
			if (Input.GetMouseButtonDown(0))
			{
				clickedOn = gameController.RaycastFunct2D(Input.mousePosition);

				string result = gameController.RaycastFunct2D(Input.mousePosition);

				// The two raycast names must agree before the click counts.
				if (clickedOn.Equals(result))
				{
					if (result.Equals("Background"))
					{
						gameController.WrongAnswer();
					}
					else
					{
						if (result.Equals("Buttons"))
						{
							// Returning here skips ComboByTime for this frame.
							return;
						}
						else
						{
							GameObject.Find(result + "/AnimationHolder").animation.Play();

							SetBingo(result);								
							
							// Turning off the collider keeps the object from being found again
							// while the count rises toward eight.
							GameObject.Find(result).collider2D.enabled = false;
							gameController.numberOfHiddenObjects += 1;							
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
			}
			gameController.ComboByTime();
		}
	}
	
	private void SetBingo(string result)
	{
		stateInfo = gameController.bingos.bingoAnimator.GetCurrentAnimatorStateInfo(0);
		
		// A bingo state already playing is rewound to time 0 before Play is called again.
		if (stateInfo.nameHash == gameController.bingos.bingoStateHash)
		{
			gameController.bingos.bingoAnimator.Play(gameController.bingos.bingoStateHash, -1, 0f);
		}
		
		gameController.bingos.bingoAnimator.Play(gameController.bingos.bingoStateHash);
		gameController.bingos.bingo.transform.position = GameObject.Find(result).transform.position;
		
		// Checked from 2x upward; the first set flag wins and X1 is the default.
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
