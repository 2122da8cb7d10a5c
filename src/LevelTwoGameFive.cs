/*
 * Runs one hidden-object round that is active only while GeneralSettings.gameNumberInLevel[1]
 * equals 5, working through shared state on a GameControllerLevelTwo. Start gives each of twelve
 * scene objects its translated word and schedules StartGame, which builds the controller's
 * shuffled name-to-word dictionary and fills the four item labels. While Variables.startGame is
 * true, Update handles clicks through FindHiddenObjects and then checks Win. On the twelfth find,
 * Win stops play, saves progress to PlayerPrefs and opens the high score menu 1.1 seconds later.
 */
using UnityEngine;
using System.Collections.Generic;

public class LevelTwoGameFive : MonoBehaviour 
{
	public GameControllerLevelTwo gameController;
	
	/// <summary>
	/// Order matters here: Start assigns a fixed word to each slot from 0 to 11, so the inspector
	/// array needs at least twelve entries in that order.
	/// </summary>
	public GameObject[] hiddenObjectsInThisGame;
	private List<string> keys;
	private string clickedOn, key, value, test;
	private int pointsPerObject;
	private AnimatorStateInfo stateInfo;
	
	
	void Start ()
	{
		clickedOn = key = value = string.Empty;
		// Passed to gameController.AddScore once for every correct find.
		pointsPerObject = 10000;		
		
		hiddenObjectsInThisGame[0].GetComponent<HiddenObject> ().translatedWord = LanguageManager.pi;
		hiddenObjectsInThisGame[1].GetComponent<HiddenObject> ().translatedWord = LanguageManager.yellowPepper;
		hiddenObjectsInThisGame[2].GetComponent<HiddenObject> ().translatedWord = LanguageManager.paw;
		hiddenObjectsInThisGame[3].GetComponent<HiddenObject> ().translatedWord = LanguageManager.pans;
		hiddenObjectsInThisGame[4].GetComponent<HiddenObject> ().translatedWord = LanguageManager.olives;
		hiddenObjectsInThisGame[5].GetComponent<HiddenObject> ().translatedWord = LanguageManager.coffeeMachine;
		hiddenObjectsInThisGame[6].GetComponent<HiddenObject> ().translatedWord = LanguageManager.iceCream;
		hiddenObjectsInThisGame[7].GetComponent<HiddenObject> ().translatedWord = LanguageManager.honey;
		hiddenObjectsInThisGame[8].GetComponent<HiddenObject> ().translatedWord = LanguageManager.coffee;
		hiddenObjectsInThisGame[9].GetComponent<HiddenObject> ().translatedWord = LanguageManager.clothesHanger;
		hiddenObjectsInThisGame[10].GetComponent<HiddenObject> ().translatedWord = LanguageManager.bananaPeel;
		hiddenObjectsInThisGame[11].GetComponent<HiddenObject> ().translatedWord = LanguageManager.bacon;

		// Delays StartGame by gameController.startGameTime seconds, so the words assigned above
		// are in place before the dictionary is built from them.
		Invoke ("StartGame", gameController.startGameTime);
	}
	
	void StartGame()
	{
		// Only the script whose number matches the stored round number starts play.
		if( GeneralSettings.gameNumberInLevel[1] == 5)
		{
			Variables.startGame = true;

			for (int i = 0; i < hiddenObjectsInThisGame.Length; i++) 
			{
				// Every collider starts off, so no object can be clicked until the controller
				// enables colliders below.
				hiddenObjectsInThisGame [i].collider2D.enabled = false;
			}

			gameController.hiddenObjectsDictionary = new Dictionary<string, string> (hiddenObjectsInThisGame.Length);
			for (int i = 0; i < hiddenObjectsInThisGame.Length; i++) 
			{				
				// Dictionary.Add throws on a repeated key, so each hiddenObjectName in the array
				// must be unique.
				gameController.hiddenObjectsDictionary.Add (hiddenObjectsInThisGame [i].GetComponent<HiddenObject> ().hiddenObjectName,
				                                           hiddenObjectsInThisGame [i].GetComponent<HiddenObject> ().translatedWord);
			}		
			gameController.hiddenObjectsDictionary = Randomness.ShuffleStringsDictionary (gameController.hiddenObjectsDictionary);
			keys = new List<string> (gameController.hiddenObjectsDictionary.Keys);

			// Needs at least four entries; keys[0] to keys[3] are the first four names after
			// shuffling.
			gameController.items.item1text.text = gameController.hiddenObjectsDictionary [keys [0]];
			gameController.items.item2text.text = gameController.hiddenObjectsDictionary [keys [1]];
			gameController.items.item3text.text = gameController.hiddenObjectsDictionary [keys [2]];
			gameController.items.item4text.text = gameController.hiddenObjectsDictionary [keys [3]];

			//enable colliders for the first 4
			for(int i = 0; i < 4; i++) 
			{
				// Called once for each label filled above, four times in all.
				gameController.EnableCollider();
			}
		}
	}
	
	void Update ()
	{
		if (Variables.startGame) 
		{
			FindHiddenObjects ();
			Win();
			gameController.PauseGameOnFiveWrongAnswers();
		}	
	}
		
	void Win ()
	{
		// Update calls this after FindHiddenObjects, so the find that brings the count to 12 ends
		// the round in that same frame.
		if( GeneralSettings.gameNumberInLevel[1] == 5 && gameController.numberOfHiddenObjects == 12)
		{
			// Clearing the flag stops Update from calling Win again, so the rewards below are
			// granted only once.
			Variables.startGame = false;
			Invoke("CallFinishLevelHolder",1.1f);
			// For example, 5 becomes 6, and the guards in StartGame and FindHiddenObjects then
			// fail from now on; the new value is saved below under "levelTwoGameNumber".
			GeneralSettings.gameNumberInLevel[1]++;
			
			GeneralSettings.coins += GeneralSettings.coinsAddedOnEndOfLevel;	
			GeneralSettings.points[1] += gameController.pointsSum;
			
			PlayerPrefs.SetInt("levelTwoGameNumber",GeneralSettings.gameNumberInLevel[1]);
			PlayerPrefs.SetInt("coins",GeneralSettings.coins);
			PlayerPrefs.SetInt("pointsInLevelTwo",GeneralSettings.points[1]);
			PlayerPrefs.Save();
		}
	}

	
	void CallFinishLevelHolder()
	{
		gameController.ResetCombo();
		gameController.menuManager.ShowMenu (gameController.menus.highScoreMenu);		
		gameController.scripts.highScoreScript.SendMessage ("FinishHolderInHighScoreMenu");
	}
	
	void FindHiddenObjects ()
	{
		if(GeneralSettings.gameNumberInLevel[1] == 5)
		{
			if (Input.GetMouseButtonDown (0)) 
			{
				this.clickedOn = gameController.RaycastFunct2D(Input.mousePosition);				
				string result = gameController.RaycastFunct2D(Input.mousePosition);

				if(clickedOn.Equals(result))
				{
					// A click on the background counts as a wrong answer, and Update passes on to
					// PauseGameOnFiveWrongAnswers in the same frame.
					if (result.Equals ("Background")) {
						gameController.WrongAnswer ();
					} else {
						if (result.Equals ("Buttons") || result.Equals ("BuyCoins")) {
							// This return also skips ComboByTime at the end of the method for this
							// frame.
							return;
						}
						GameObject.Find (result + "/AnimationHolder").animation.Play ();
						SetBingo (result);
						// Disabling the collider keeps a found object from being counted twice.
						GameObject.Find (result).collider2D.enabled = false;
						gameController.numberOfHiddenObjects++;
						gameController.AddScore(pointsPerObject);

						key = GameObject.Find(result).GetComponent<HiddenObject>().hiddenObjectName;
						value = GameObject.Find(result).GetComponent<HiddenObject>().translatedWord;
									
						gameController.ChangeObjectInList(key,value);

						gameController.FillCombo();
						gameController.ResetWrongAnswers();
						gameController.DisableHint();
					}
				}				
			}
			
			// Runs on every frame of the round, whether or not there was a click.
			gameController.ComboByTime ();	
		}
	}

	void SetBingo (string result)
	{
		// If the bingo animation is already in its state on layer 0, it is first restarted at
		// normalized time 0, so a quick second find replays it from the start.
		stateInfo = gameController.bingos.bingoAnimator.GetCurrentAnimatorStateInfo (0);						
		if (stateInfo.nameHash == gameController.bingos.bingoStateHash) 
		{
			gameController.bingos.bingoAnimator.Play (gameController.bingos.bingoStateHash, -1, 0f);
		}				
		gameController.bingos.bingoAnimator.Play (gameController.bingos.bingoStateHash);
		
		gameController.bingos.bingo.transform.position = GameObject.Find (result).transform.position;
		
		// The first set flag in the order 2x to 6x decides the text; for example, combo2x false
		// and combo3x true gives "X3", and no flag set gives "X1".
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
