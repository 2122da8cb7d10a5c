/*
 * Runs the hidden-object round that is active while GeneralSettings.gameNumberInLevel[1] equals 4,
 * sharing its state with a GameControllerLevelTwo. Start sets the translated words of ten scene
 * objects and schedules StartGame, which fills the controller's dictionary, shuffles it and puts
 * the first four words on the item labels. Each frame while Variables.startGame holds, Update runs
 * FindHiddenObjects, Win and the controller's wrong-answer check in that order. Finding all ten
 * ends the round: progress, coins and points go to PlayerPrefs, and the high score menu follows
 * after 1.1 seconds.
 */
using UnityEngine;
using System.Collections.Generic;

public class LevelTwoGameFour : MonoBehaviour 
{
	public GameControllerLevelTwo gameController;
	
	/// <summary>
	/// Start writes to slots 0 to 9 by index, so the array needs at least ten entries in the
	/// matching order.
	/// </summary>
	public GameObject[] hiddenObjectsInThisGame;
	private List<string> keys;
	private string clickedOn, key, value, test;
	private int pointsPerObject;
	private AnimatorStateInfo stateInfo;
	
	
	void Start ()
	{
		clickedOn = key = value = string.Empty;
		// Each find adds this amount through gameController.AddScore.
		pointsPerObject = 10000;		
		
		hiddenObjectsInThisGame[0].GetComponent<HiddenObject> ().translatedWord = LanguageManager.mushroom;
		hiddenObjectsInThisGame[1].GetComponent<HiddenObject> ().translatedWord = LanguageManager.muffin;
		hiddenObjectsInThisGame[2].GetComponent<HiddenObject> ().translatedWord = LanguageManager.ladybug;
		hiddenObjectsInThisGame[3].GetComponent<HiddenObject> ().translatedWord = LanguageManager.corn;
		hiddenObjectsInThisGame[4].GetComponent<HiddenObject> ().translatedWord = LanguageManager.knife;
		hiddenObjectsInThisGame[5].GetComponent<HiddenObject> ().translatedWord = LanguageManager.teapot;
		hiddenObjectsInThisGame[6].GetComponent<HiddenObject> ().translatedWord = LanguageManager.coffeeMachine;
		hiddenObjectsInThisGame[7].GetComponent<HiddenObject> ().translatedWord = LanguageManager.iceCream;
		hiddenObjectsInThisGame[8].GetComponent<HiddenObject> ().translatedWord = LanguageManager.donut;
		hiddenObjectsInThisGame[9].GetComponent<HiddenObject> ().translatedWord = LanguageManager.croissant;
	
		// StartGame runs gameController.startGameTime seconds later, after every translatedWord
		// above has been set.
		Invoke ("StartGame", gameController.startGameTime);
	}
	
	void StartGame()
	{
		// The round runs only if the stored round number is 4; otherwise nothing is set up and
		// Variables.startGame is left unchanged.
		if( GeneralSettings.gameNumberInLevel[1] == 4)
		{
			Variables.startGame = true;

			for (int i = 0; i < hiddenObjectsInThisGame.Length; i++) 
			{
				// Colliders are switched off first, and the controller then turns them back on for
				// the listed objects.
				hiddenObjectsInThisGame [i].collider2D.enabled = false;
			}

			gameController.hiddenObjectsDictionary = new Dictionary<string, string> (hiddenObjectsInThisGame.Length);
			for (int i = 0; i < hiddenObjectsInThisGame.Length; i++) 
			{				
				// The keys are the objects' hiddenObjectName values, and a duplicate name makes
				// Add throw.
				gameController.hiddenObjectsDictionary.Add (hiddenObjectsInThisGame [i].GetComponent<HiddenObject> ().hiddenObjectName,
				                                           hiddenObjectsInThisGame [i].GetComponent<HiddenObject> ().translatedWord);
			}		
			gameController.hiddenObjectsDictionary = Randomness.ShuffleStringsDictionary (gameController.hiddenObjectsDictionary);
			keys = new List<string> (gameController.hiddenObjectsDictionary.Keys);

			// The shuffled order decides which four words are shown first, and four or more
			// entries are needed.
			gameController.items.item1text.text = gameController.hiddenObjectsDictionary [keys [0]];
			gameController.items.item2text.text = gameController.hiddenObjectsDictionary [keys [1]];
			gameController.items.item3text.text = gameController.hiddenObjectsDictionary [keys [2]];
			gameController.items.item4text.text = gameController.hiddenObjectsDictionary [keys [3]];

			//enable colliders for the first 4
			for(int i = 0; i < 4; i++) 
			{
				// One call for each of the four labels.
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
		// This checks the count after this frame's click, so reaching 10 ends the round without
		// waiting a frame.
		if( GeneralSettings.gameNumberInLevel[1] == 4 && gameController.numberOfHiddenObjects == 10)
		{
			// Cleared first so that Update stops and this block cannot run twice.
			Variables.startGame = false;
			Invoke("CallFinishLevelHolder",1.1f);
			// For example, 4 becomes 5; this turns off this script's round guards and is saved as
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
		if(GeneralSettings.gameNumberInLevel[1] == 4)
		{
			if (Input.GetMouseButtonDown (0)) 
			{
				this.clickedOn = gameController.RaycastFunct2D(Input.mousePosition);				
				string result = gameController.RaycastFunct2D(Input.mousePosition);

				if(clickedOn.Equals(result))
				{
					// A background hit is a miss and goes to the controller's wrong-answer
					// handling.
					if (result.Equals ("Background")) {
						gameController.WrongAnswer ();
					} else {
						if (result.Equals ("Buttons") || result.Equals ("BuyCoins")) {
							// A click on these names changes nothing, and ComboByTime is skipped
							// for this frame.
							return;
						}
						GameObject.Find (result + "/AnimationHolder").animation.Play ();
						SetBingo (result);
						// Once the collider is off, the object can no longer be hit, so each
						// object is counted at most once.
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
			
			// Called every frame during the round, not only on clicks.
			gameController.ComboByTime ();	
		}
	}

	void SetBingo (string result)
	{
		// If the current state on layer 0 is already the bingo state, it is rewound to time 0
		// before playing, so the effect restarts.
		stateInfo = gameController.bingos.bingoAnimator.GetCurrentAnimatorStateInfo (0);						
		if (stateInfo.nameHash == gameController.bingos.bingoStateHash) 
		{
			gameController.bingos.bingoAnimator.Play (gameController.bingos.bingoStateHash, -1, 0f);
		}				
		gameController.bingos.bingoAnimator.Play (gameController.bingos.bingoStateHash);
		
		gameController.bingos.bingo.transform.position = GameObject.Find (result).transform.position;
		
		// The flags are tested from 2x up, and the first true one sets the text; if none is true,
		// the text is "X1".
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
