/*
 * Drives round 2 of the third world entry with six hidden objects. Start assigns six localized
 * words and delays StartGame, which checks the round number, fills and shuffles the controller's
 * dictionary with all six and shows four of them. Update handles clicks, checks Win and checks the
 * wrong-answer pause each frame. Six finds end the round: Win raises the stored game number, adds
 * coins and points, saves them, and after 1.1 seconds CallFinishLevelHolder opens the high-score
 * menu.
 */
using UnityEngine;
using System.Collections.Generic;

public class LevelSevenGameTwo : MonoBehaviour 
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

		// Six words are assigned by index, 0 to 5, so the array's order in the scene fixes each
		// object's word.
		hiddenObjectsInThisGame[0].GetComponent<HiddenObject>().translatedWord = LanguageManager.cactus;
		hiddenObjectsInThisGame[1].GetComponent<HiddenObject>().translatedWord = LanguageManager.butterfly;
		hiddenObjectsInThisGame[2].GetComponent<HiddenObject>().translatedWord = LanguageManager.bread;
		hiddenObjectsInThisGame[3].GetComponent<HiddenObject>().translatedWord = LanguageManager.blueCheese;
		hiddenObjectsInThisGame[4].GetComponent<HiddenObject>().translatedWord = LanguageManager.blueBottle;
		hiddenObjectsInThisGame[5].GetComponent<HiddenObject>().translatedWord = LanguageManager.bird;

		Invoke("StartGame", gameController.startGameTime);
	}
	
	private void StartGame()
	{		
		// The scheduled call does nothing unless round 2 is current.
		if (GeneralSettings.world2GameNumberInLevel[2] == 2)
		{
			Variables.startGame = true;
			
			for (int i = 0; i < hiddenObjectsInThisGame.Length; i++)
			{
				hiddenObjectsInThisGame[i].collider2D.enabled = false;
			}
			
			gameController.hiddenObjectsDictionary = new Dictionary<string, string>(hiddenObjectsInThisGame.Length);
			
			for (int i = 0; i < hiddenObjectsInThisGame.Length; i++)
			{
				// A repeated hiddenObjectName makes Dictionary.Add throw, leaving the labels
				// unset.
				gameController.hiddenObjectsDictionary.Add(hiddenObjectsInThisGame[i].GetComponent<HiddenObject>().hiddenObjectName, hiddenObjectsInThisGame[i].GetComponent<HiddenObject>().translatedWord);
			}
			
			gameController.hiddenObjectsDictionary = Randomness.ShuffleStringsDictionary(gameController.hiddenObjectsDictionary);
			
			keys = new List<string>(gameController.hiddenObjectsDictionary.Keys);	

			// Four of the six shuffled words are shown; six entries cover keys[0] through keys[3].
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
			FindHiddenObjects();
			
			Win ();

			gameController.PauseGameOnFiveWrongAnswers();
		}
	}
	
	private void Win()
	{
		// Six finds, the full size of the dictionary, end the round.
		if (GeneralSettings.world2GameNumberInLevel[2] == 2 && gameController.numberOfHiddenObjects == 6)
		{		
			// Cleared first so Win does not repeat the rewards on the next frame.
			Variables.startGame = false;
			
			Invoke("CallFinishLevelHolder", 1.1f);
			
			// The stored number goes from 2 to 3, the value LevelSevenGameThree waits for.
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
		if (GeneralSettings.world2GameNumberInLevel[2] == 2)
		{
			if (Input.GetMouseButtonDown(0))
			{
				clickedOn = gameController.RaycastFunct2D(Input.mousePosition);

				string result = gameController.RaycastFunct2D(Input.mousePosition);

				// The click counts only when both raycast names agree.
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
							
							// With the collider off, a found object cannot be clicked and counted
							// again.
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
			// Called every frame of this round unless the click hit Buttons.
			gameController.ComboByTime();
		}
	}
	
	private void SetBingo(string result)
	{
		stateInfo = gameController.bingos.bingoAnimator.GetCurrentAnimatorStateInfo(0);
		
		// Rewinds a bingo animation that is already playing so it starts over at the new spot.
		if (stateInfo.nameHash == gameController.bingos.bingoStateHash)
		{
			gameController.bingos.bingoAnimator.Play(gameController.bingos.bingoStateHash, -1, 0f);
		}
		
		gameController.bingos.bingoAnimator.Play(gameController.bingos.bingoStateHash);
		gameController.bingos.bingo.transform.position = GameObject.Find(result).transform.position;
		
		// The first set flag from 2x to 6x picks the text; with none set it shows X1.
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
