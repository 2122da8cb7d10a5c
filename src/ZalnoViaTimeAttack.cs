/*
 * Runs a timed hidden-object round, active while GeneralSettings.world2GameNumberInLevel[9] equals
 * 1, using shared state on a GameControllerZalnoVia. Start assigns translated words to 33 scene
 * objects and schedules StartTimeAttackMode, which builds the controller's shuffled name-to-word
 * dictionary, shows four words and asks the controller to enable colliders. Each frame while
 * Variables.startGame holds, Update handles clicks, calls WinTimeAttack to check whether the
 * controller's TimeInt has reached zero, and then calls PauseGameOnFiveWrongAnswers. When time is
 * up, the round stops, coins and points are added and saved, and the high score menu opens 1.1
 * seconds later.
 */
using UnityEngine;
using System.Collections.Generic;

public class ZalnoViaTimeAttack : MonoBehaviour
{
	public GameControllerZalnoVia gameControllerTA;

	/// <summary>
	/// Start fills slots 0 to 32 by index, so the array needs at least 33 entries in this order.
	/// </summary>
	public GameObject[] hiddenObjectsInThisGame;
	private List<string> keys;
	private string clickedOn, key, value, test;
	private int pointsPerObject;
	private AnimatorStateInfo stateInfo;
	
	
	void Start ()
	{
		clickedOn = string.Empty;
		// Every find adds this amount through gameControllerTA.AddScore.
		pointsPerObject = 10000;		
		hiddenObjectsInThisGame[0].GetComponent<HiddenObject> ().translatedWord = LanguageManager.wineGlass;
		hiddenObjectsInThisGame[1].GetComponent<HiddenObject> ().translatedWord = LanguageManager.wineBottles;
		hiddenObjectsInThisGame[2].GetComponent<HiddenObject> ().translatedWord = LanguageManager.turkey;
		hiddenObjectsInThisGame[3].GetComponent<HiddenObject> ().translatedWord = LanguageManager.tomato;
		hiddenObjectsInThisGame[4].GetComponent<HiddenObject> ().translatedWord = LanguageManager.sunglasses;
		hiddenObjectsInThisGame[5].GetComponent<HiddenObject> ().translatedWord = LanguageManager.spilledWine;
		hiddenObjectsInThisGame[6].GetComponent<HiddenObject> ().translatedWord = LanguageManager.spiceJars;
		hiddenObjectsInThisGame[7].GetComponent<HiddenObject> ().translatedWord = LanguageManager.slipper;
		hiddenObjectsInThisGame[8].GetComponent<HiddenObject> ().translatedWord = LanguageManager.scissors;
		hiddenObjectsInThisGame[9].GetComponent<HiddenObject> ().translatedWord = LanguageManager.saltAndPepper;
		hiddenObjectsInThisGame[10].GetComponent<HiddenObject> ().translatedWord = LanguageManager.rollingPin;
		hiddenObjectsInThisGame[11].GetComponent<HiddenObject> ().translatedWord = LanguageManager.redCabbage;
		hiddenObjectsInThisGame[12].GetComponent<HiddenObject> ().translatedWord = LanguageManager.radio;
		hiddenObjectsInThisGame[13].GetComponent<HiddenObject> ().translatedWord = LanguageManager.plates;
		hiddenObjectsInThisGame[14].GetComponent<HiddenObject> ().translatedWord = LanguageManager.peach;
		hiddenObjectsInThisGame[15].GetComponent<HiddenObject> ().translatedWord = LanguageManager.orange;
		hiddenObjectsInThisGame[16].GetComponent<HiddenObject> ().translatedWord = LanguageManager.onion;
		hiddenObjectsInThisGame[17].GetComponent<HiddenObject> ().translatedWord = LanguageManager.mug;
		hiddenObjectsInThisGame[18].GetComponent<HiddenObject> ().translatedWord = LanguageManager.melon;
		hiddenObjectsInThisGame[19].GetComponent<HiddenObject> ().translatedWord = LanguageManager.rainbowLollipop;
		hiddenObjectsInThisGame[20].GetComponent<HiddenObject> ().translatedWord = LanguageManager.corns;
		hiddenObjectsInThisGame[21].GetComponent<HiddenObject> ().translatedWord = LanguageManager.knife;		
		hiddenObjectsInThisGame[22].GetComponent<HiddenObject> ().translatedWord = LanguageManager.juice;
		hiddenObjectsInThisGame[23].GetComponent<HiddenObject> ().translatedWord = LanguageManager.jamJar;
		hiddenObjectsInThisGame[24].GetComponent<HiddenObject> ().translatedWord = LanguageManager.yellowIceCream;
		hiddenObjectsInThisGame[25].GetComponent<HiddenObject> ().translatedWord = LanguageManager.garlic;
		hiddenObjectsInThisGame[26].GetComponent<HiddenObject> ().translatedWord = LanguageManager.fryingPan;
		hiddenObjectsInThisGame[27].GetComponent<HiddenObject> ().translatedWord = LanguageManager.flower;
		hiddenObjectsInThisGame[28].GetComponent<HiddenObject> ().translatedWord = LanguageManager.fish;
		hiddenObjectsInThisGame[29].GetComponent<HiddenObject> ().translatedWord = LanguageManager.fan;
		hiddenObjectsInThisGame[30].GetComponent<HiddenObject> ().translatedWord = LanguageManager.eggplant;
		hiddenObjectsInThisGame[31].GetComponent<HiddenObject> ().translatedWord = LanguageManager.donut;
		hiddenObjectsInThisGame[32].GetComponent<HiddenObject> ().translatedWord = LanguageManager.cuttingBoard;		
		
		// StartTimeAttackMode runs gameControllerTA.startGameTime seconds later, once every word
		// above is set.
		Invoke ("StartTimeAttackMode", gameControllerTA.startGameTime);
	}
	
	void StartTimeAttackMode()
	{
		// Setup happens only when the stored value for index 9 is 1; otherwise the round never
		// starts.
		if( GeneralSettings.world2GameNumberInLevel[9] == 1)
		{
			Variables.startGame = true;

			for (int i = 0; i < hiddenObjectsInThisGame.Length; i++) 
			{
						// Every collider is switched off so that only the objects the controller
						// enables below can be clicked.
						hiddenObjectsInThisGame [i].collider2D.enabled = false;
			}

			gameControllerTA.hiddenObjectsDictionary = new Dictionary<string, string> (hiddenObjectsInThisGame.Length);
			for (int i = 0; i < hiddenObjectsInThisGame.Length; i++) 
			{
						// The key is hiddenObjectName, and Add throws if two of the 33 objects
						// share one.
						gameControllerTA.hiddenObjectsDictionary.Add (hiddenObjectsInThisGame [i].GetComponent<HiddenObject> ().hiddenObjectName,
				             hiddenObjectsInThisGame [i].GetComponent<HiddenObject> ().translatedWord);
			}		

			// The controller's dictionary is replaced by the shuffled result, and the keys list
			// below follows its order.
			gameControllerTA.hiddenObjectsDictionary = Randomness.ShuffleStringsDictionary (gameControllerTA.hiddenObjectsDictionary);
						
			keys = new List<string> (gameControllerTA.hiddenObjectsDictionary.Keys);

			// The first four shuffled entries fill the labels.
			gameControllerTA.items.item1text.text = gameControllerTA.hiddenObjectsDictionary [keys [0]];
			gameControllerTA.items.item2text.text = gameControllerTA.hiddenObjectsDictionary [keys [1]];
			gameControllerTA.items.item3text.text = gameControllerTA.hiddenObjectsDictionary [keys [2]];
			gameControllerTA.items.item4text.text = gameControllerTA.hiddenObjectsDictionary [keys [3]];

			//enable colliders for the first 4
			for(int i = 0; i < 4; i++) 
			{
				// Called four times, once for each label.
				gameControllerTA.EnableCollider();
			}
		}
	}
	
	void Update ()
	{
		if (Variables.startGame) 
		{
			FindHiddenObjects ();
			// Runs after FindHiddenObjects, so this frame's finds are scored before the timer
			// check.
			WinTimeAttack();
			gameControllerTA.PauseGameOnFiveWrongAnswers();
		}	
	}
		
	void WinTimeAttack ()
	{
		// The round ends on the timer alone: the find count in numberOfHiddenObjects does not take
		// part in this check.
		if( GeneralSettings.world2GameNumberInLevel[9] == 1 && gameControllerTA.TimeInt == 0)
		{
			print ("time int < 0");
			// Clearing the flag stops Update, so this block runs only once per round.
			Variables.startGame = false;
			Invoke("CallFinishLevelHolder",1.1f);
			GeneralSettings.world2GameNumberInLevel[9] = GeneralSettings.world2GameNumberInLevel[9];
			GeneralSettings.coins += GeneralSettings.coinsAddedOnEndOfLevel;	
			// Points are added to the stored total rather than replacing it; for example, 30000
			// stored plus a round's pointsSum of 50000 gives 80000.
			GeneralSettings.world2Points[9] += gameControllerTA.pointsSum;
			
			PlayerPrefs.SetInt("coins",GeneralSettings.coins);
			// Unlike the coins, the points are saved under a key of their own for this mode,
			// "pointsInZalnoViaTA".
			PlayerPrefs.SetInt("pointsInZalnoViaTA",GeneralSettings.world2Points[9]);
			PlayerPrefs.Save();
		}
	}

	
	void CallFinishLevelHolder()
	{
		gameControllerTA.ResetCombo();
		gameControllerTA.menuManager.ShowMenu (gameControllerTA.menus.highScoreMenu);		
		gameControllerTA.scripts.highScoreScript.SendMessage ("FinishHolderInHighScoreMenu");
	}


	void FindHiddenObjects ()
	{
		if(GeneralSettings.world2GameNumberInLevel[9] == 1)
		{
			if (Input.GetMouseButtonDown (0)) 
			{
				this.clickedOn = gameControllerTA.RaycastFunct2D(Input.mousePosition);				
				string result = gameControllerTA.RaycastFunct2D(Input.mousePosition);

				if(clickedOn.Equals(result))
				{
					// A background hit counts as a wrong answer for the controller.
					if (result.Equals ("Background")) {
						gameControllerTA.WrongAnswer ();
					} else {
						// A click on "Buttons" is ignored, and the return also skips ComboByTime
						// for this frame.
						if (result.Equals ("Buttons")) {
							return;
						}
						GameObject.Find (result + "/AnimationHolder").animation.Play ();
						SetBingo (result);
						// With its collider off, a found object cannot be hit again, so it is
						// scored at most once.
						GameObject.Find (result).collider2D.enabled = false;
						// This counter goes up here, but WinTimeAttack ends the round on time, not
						// on this count.
						gameControllerTA.numberOfHiddenObjects++;
						gameControllerTA.AddScore(pointsPerObject);

						key = GameObject.Find(result).GetComponent<HiddenObject>().hiddenObjectName;
						value = GameObject.Find(result).GetComponent<HiddenObject>().translatedWord;
									
						gameControllerTA.ChangeObjectInList(key,value);

						gameControllerTA.FillCombo();
						gameControllerTA.ResetWrongAnswers();
						gameControllerTA.DisableHint();
					}
				}				
			}
			
			// Runs every frame while this mode is active, with or without a click.
			gameControllerTA.ComboByTime ();	
		}
	}

	void SetBingo (string result)
	{
		// If the bingo state is already current on layer 0, it is first rewound to time 0, so a
		// rapid find restarts the animation.
		stateInfo = gameControllerTA.bingos.bingoAnimator.GetCurrentAnimatorStateInfo (0);						
		if (stateInfo.nameHash == gameControllerTA.bingos.bingoStateHash) 
		{
			gameControllerTA.bingos.bingoAnimator.Play (gameControllerTA.bingos.bingoStateHash, -1, 0f);
		}				
		gameControllerTA.bingos.bingoAnimator.Play (gameControllerTA.bingos.bingoStateHash);
		
		gameControllerTA.bingos.bingo.transform.position = GameObject.Find (result).transform.position;
		
		// Checked from 2x upward, and the first true flag wins; for example, only combo5x true
		// gives "X5", and no flag gives "X1".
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
}
