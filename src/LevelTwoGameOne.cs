/*
 * Runs the hidden-object round for the stored round number 1 in
 * GeneralSettings.gameNumberInLevel[1], through a shared GameControllerLevelTwo. Start gives four
 * scene objects their translated words and then schedules StartGame, which shuffles the
 * name-to-word dictionary into the controller and shows all four words. Update handles clicks and
 * checks for a win on each frame while Variables.startGame is set. After four finds, the round
 * stops, the saved state advances and the high score menu opens 1.1 seconds later.
 */
using UnityEngine;
using System.Collections.Generic;

public class LevelTwoGameOne : MonoBehaviour 
{
	public GameControllerLevelTwo gameController;
	
	/// <summary>
	/// Slots 0 to 3 receive fixed words in Start, so the array needs at least four entries in that
	/// order.
	/// </summary>
	public GameObject[] hiddenObjectsInThisGame;
	private List<string> keys;
	private string clickedOn, key, value, test;
	private int pointsPerObject;
	private AnimatorStateInfo stateInfo;
	
	
	void Start ()
	{
		clickedOn = key = value = string.Empty;
		// The score passed to gameController.AddScore for each find.
		pointsPerObject = 10000;		
		
		hiddenObjectsInThisGame[0].GetComponent<HiddenObject> ().translatedWord = LanguageManager.bananaPeel;
		hiddenObjectsInThisGame[1].GetComponent<HiddenObject> ().translatedWord = LanguageManager.bacon;
		hiddenObjectsInThisGame[2].GetComponent<HiddenObject> ().translatedWord = LanguageManager.bread;
		hiddenObjectsInThisGame[3].GetComponent<HiddenObject> ().translatedWord = LanguageManager.ant;
	
		// The delay of gameController.startGameTime seconds lets Start finish setting words before
		// StartGame reads them.
		Invoke ("StartGame", gameController.startGameTime);
	}
	
	void StartGame()
	{
		// Guards against running when a different round number is stored.
		if( GeneralSettings.gameNumberInLevel[1] == 1)
		{
			Variables.startGame = true;

			for (int i = 0; i < hiddenObjectsInThisGame.Length; i++) 
			{
				// All objects begin unclickable until the controller's EnableCollider calls below.
				hiddenObjectsInThisGame [i].collider2D.enabled = false;
			}

			gameController.hiddenObjectsDictionary = new Dictionary<string, string> (hiddenObjectsInThisGame.Length);
			for (int i = 0; i < hiddenObjectsInThisGame.Length; i++) 
			{				
				// Add throws if two objects share a hiddenObjectName.
				gameController.hiddenObjectsDictionary.Add (hiddenObjectsInThisGame [i].GetComponent<HiddenObject> ().hiddenObjectName,
				                                           hiddenObjectsInThisGame [i].GetComponent<HiddenObject> ().translatedWord);
			}		
			gameController.hiddenObjectsDictionary = Randomness.ShuffleStringsDictionary (gameController.hiddenObjectsDictionary);
			keys = new List<string> (gameController.hiddenObjectsDictionary.Keys);

			// With exactly four objects, these four labels show the whole dictionary, only in
			// shuffled order.
			gameController.items.item1text.text = gameController.hiddenObjectsDictionary [keys [0]];
			gameController.items.item2text.text = gameController.hiddenObjectsDictionary [keys [1]];
			gameController.items.item3text.text = gameController.hiddenObjectsDictionary [keys [2]];
			gameController.items.item4text.text = gameController.hiddenObjectsDictionary [keys [3]];

			//enable colliders for the first 4
			for(int i = 0; i < 4; i++) 
			{
				// Four calls, one for each label.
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
		// Checked right after the click handling, so the fourth find ends the round in the same
		// frame.
		if( GeneralSettings.gameNumberInLevel[1] == 1 && gameController.numberOfHiddenObjects == 4)
		{
			// Stops Update so the rewards below are applied only once.
			Variables.startGame = false;
			Invoke("CallFinishLevelHolder",1.1f);
			// For example, 1 becomes 2, which disables this script's guards and is saved as
			// "levelTwoGameNumber".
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
		if(GeneralSettings.gameNumberInLevel[1] == 1)
		{
			if (Input.GetMouseButtonDown (0)) 
			{
				this.clickedOn = gameController.RaycastFunct2D(Input.mousePosition);				
				string result = gameController.RaycastFunct2D(Input.mousePosition);

				if(clickedOn.Equals(result))
				{
					// A background click is passed to gameController.WrongAnswer.
					if (result.Equals ("Background")) {
						gameController.WrongAnswer ();
					} else {
						if (result.Equals ("Buttons") || result.Equals ("BuyCoins")) {
							// The early return leaves the click unhandled and skips ComboByTime
							// for this frame.
							return;
						}
						GameObject.Find (result + "/AnimationHolder").animation.Play ();
						SetBingo (result);
						// Turning off the collider stops the same object from being found again.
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
			
			// Called every frame while this round is active.
			gameController.ComboByTime ();	
		}
	}

	void SetBingo (string result)
	{
		// Restarts the bingo state from time 0 if it is already playing on layer 0, so each find
		// shows it from the beginning.
		stateInfo = gameController.bingos.bingoAnimator.GetCurrentAnimatorStateInfo (0);						
		if (stateInfo.nameHash == gameController.bingos.bingoStateHash) 
		{
			gameController.bingos.bingoAnimator.Play (gameController.bingos.bingoStateHash, -1, 0f);
		}				
		gameController.bingos.bingoAnimator.Play (gameController.bingos.bingoStateHash);
		
		gameController.bingos.bingo.transform.position = GameObject.Find (result).transform.position;
		
		// The first true flag from 2x to 6x gives the text, and "X1" is the fallback.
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
