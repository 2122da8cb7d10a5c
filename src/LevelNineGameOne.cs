/*
 * Drives the first level nine hidden-object round, which is active while
 * GeneralSettings.world2GameNumberInLevel[6] equals 1. Start gives four HiddenObject components
 * their LanguageManager words and delays StartGame by gameController.startGameTime. StartGame
 * builds gameController.hiddenObjectsDictionary, writes all four words into the item texts and
 * sets the shared Variables.startGame flag. Update then runs click handling, the win check and the
 * wrong-answer pause each frame. Finding all four objects saves progress and opens the high-score
 * menu after 1.1 seconds.
 */
using UnityEngine;
using System.Collections.Generic;

public class LevelNineGameOne : MonoBehaviour
{
	public GameControllerLevelNine gameController;
	/// <summary>
	/// Exactly four words are assigned by index in Start, ceramicJars to bread, so the array needs
	/// at least four entries.
	/// </summary>
	public GameObject[] hiddenObjectsInThisGame;
	/// <summary>
	/// With four objects, entries 0 to 3 cover every word, so all words are on screen at once.
	/// </summary>
	private List<string> keys;
	private string clickedOn, key, value, test;
	
	private int pointsPerObject;
	private AnimatorStateInfo stateInfo;
	
	
	
	private void Start()
	{
		clickedOn = key = value = string.Empty;
		// Score added per find; four finds make four AddScore calls of 10000.
		pointsPerObject = 10000;
		
		hiddenObjectsInThisGame[0].GetComponent<HiddenObject>().translatedWord = LanguageManager.ceramicJars;
		hiddenObjectsInThisGame[1].GetComponent<HiddenObject>().translatedWord = LanguageManager.cactus;
		hiddenObjectsInThisGame[2].GetComponent<HiddenObject>().translatedWord = LanguageManager.butterfly;
		hiddenObjectsInThisGame[3].GetComponent<HiddenObject>().translatedWord = LanguageManager.bread;
		
		// The delay leaves Start's word assignments complete before StartGame reads them.
		Invoke("StartGame", gameController.startGameTime);
	}
	
	
	
	private void StartGame()
	{
		// Gate shared with FindHiddenObjects and Win; the static Variables.startGame flag alone
		// cannot tell which round is running.
		if(GeneralSettings.world2GameNumberInLevel[6] == 1)
		{
			Variables.startGame = true;
			
			for(int i = 0; i < hiddenObjectsInThisGame.Length; i++)
			{
				// Turns every collider off; in this file only the EnableCollider loop below
				// follows it.
				hiddenObjectsInThisGame[i].collider2D.enabled = false;
			}
			
			
			gameController.hiddenObjectsDictionary = new Dictionary<string, string>(hiddenObjectsInThisGame.Length);
			
			for(int i = 0; i < hiddenObjectsInThisGame.Length; i++)
			{
				// Names must be unique, because Dictionary.Add throws on a repeated key.
				gameController.hiddenObjectsDictionary.Add(hiddenObjectsInThisGame[i].GetComponent<HiddenObject>().hiddenObjectName,
				                                           hiddenObjectsInThisGame[i].GetComponent<HiddenObject>().translatedWord);
			}
			
			
			// The returned dictionary replaces the one built above, and the key order is read from
			// it.
			gameController.hiddenObjectsDictionary = Randomness.ShuffleStringsDictionary(gameController.hiddenObjectsDictionary);
			keys = new List<string>(gameController.hiddenObjectsDictionary.Keys);
			
			
			gameController.items.item1text.text = gameController.hiddenObjectsDictionary[keys[0]];
			gameController.items.item2text.text = gameController.hiddenObjectsDictionary[keys[1]];
			gameController.items.item3text.text = gameController.hiddenObjectsDictionary[keys[2]];
			gameController.items.item4text.text = gameController.hiddenObjectsDictionary[keys[3]];
			
			// Called four times, the same count as the item texts filled above.
			for(int i = 0; i < 4; i ++)
			{
				gameController.EnableCollider();
			}
		}
	}
	
	

	private void Update()
	{
		if(Variables.startGame)
		{
			FindHiddenObjects();
			Win();
			gameController.PauseGameOnFiveWrongAnswers();
		}
	}
	
	
	
	private void Win()
	{
		// Win needs exactly 4 finds, one per object in Start; each find adds one, so the value
		// reaches 4 without skipping it.
		if(GeneralSettings.world2GameNumberInLevel[6] == 1 && gameController.numberOfHiddenObjects == 4)
		{
			Variables.startGame = false;
			
			// The delay gives the find animation time to play before the menu appears; saving
			// below happens now.
			Invoke("CallFinishLevelHolder", 1.1f);
			
			// Advances the stored number from 1 to 2, which closes every gate in this script.
			GeneralSettings.world2GameNumberInLevel[6]++;
			GeneralSettings.coins += GeneralSettings.coinsAddedOnEndOfLevel;
			GeneralSettings.world2Points[6] += gameController.pointsSum;
			
			PlayerPrefs.SetInt("levelNineGameNumber", GeneralSettings.world2GameNumberInLevel[6]);
			PlayerPrefs.SetInt("coins", GeneralSettings.coins);
			PlayerPrefs.SetInt("pointsInLevelNine", GeneralSettings.world2Points[6]);
			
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
		if(GeneralSettings.world2GameNumberInLevel[6] == 1)
		{
			if(Input.GetMouseButtonDown(0))
			{
				// The two raycasts share a mouse position, and the branch runs only when their
				// strings match.
				clickedOn = gameController.RaycastFunct2D(Input.mousePosition);
				var result = gameController.RaycastFunct2D(Input.mousePosition);
				
				if(clickedOn.Equals(result))
				{
					if(result.Equals("Background"))
					{
						gameController.WrongAnswer();
					}
					else
					{
						// The early return also skips ComboByTime for this frame.
						if(result.Equals("Buttons"))
							return;
						
						GameObject.Find(result + "/AnimationHolder").animation.Play();
						
						SetBingo(result);
						
						// Prevents a second count only if RaycastFunct2D ignores disabled
						// colliders.
						GameObject.Find(result).collider2D.enabled = false;
						gameController.numberOfHiddenObjects++;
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
			
			gameController.ComboByTime();
		}
	}
	
	
	
	private void SetBingo(string result)
	{
		stateInfo = gameController.bingos.bingoAnimator.GetCurrentAnimatorStateInfo(0);
		
		// Restarts the bingo animation from time 0 when it is already the current state on layer
		// 0.
		if (stateInfo.nameHash == gameController.bingos.bingoStateHash)
		{
			gameController.bingos.bingoAnimator.Play(gameController.bingos.bingoStateHash, -1, 0f);
		}
		
		gameController.bingos.bingoAnimator.Play(gameController.bingos.bingoStateHash);
		
		gameController.bingos.bingo.transform.position = GameObject.Find(result).transform.position;
		
		
		// Checked from 2x upward; the first true flag wins, otherwise X1.
		if(gameController.combos.combo2x)
		{
			gameController.bingos.bingoMultiplierText.text = "X2";
		}
		else if(gameController.combos.combo3x)
		{
			gameController.bingos.bingoMultiplierText.text = "X3";
		}
		else if(gameController.combos.combo4x)
		{
			gameController.bingos.bingoMultiplierText.text = "X4";
		}
		else if(gameController.combos.combo5x)
		{
			gameController.bingos.bingoMultiplierText.text = "X5";
		}
		else if(gameController.combos.combo6x)
		{
			gameController.bingos.bingoMultiplierText.text = "X6";
		}
		else
		{
			gameController.bingos.bingoMultiplierText.text = "X1";
		}
	}
}
