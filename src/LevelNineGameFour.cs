/*
 * Runs the level nine hidden-object round that is active while
 * GeneralSettings.world2GameNumberInLevel[6] equals 4. Start puts a LanguageManager word into ten
 * HiddenObject components and delays StartGame by gameController.startGameTime. StartGame fills
 * gameController.hiddenObjectsDictionary with name-to-word pairs, shows four words and raises the
 * shared Variables.startGame flag. Each frame while the flag holds, Update processes clicks,
 * checks for a win and lets the controller pause after wrong answers. After ten finds it saves
 * progress to PlayerPrefs and opens the high-score menu 1.1 seconds later.
 */
using UnityEngine;
using System.Collections.Generic;

public class LevelNineGameFour : MonoBehaviour
{
	public GameControllerLevelNine gameController;
	/// <summary>
	/// Indexes 0 to 9 receive words in Start, from jamJar to dog, so fewer than ten entries makes
	/// Start throw.
	/// </summary>
	public GameObject[] hiddenObjectsInThisGame;
	/// <summary>
	/// Key order of the dictionary returned by the shuffle; the first four names supply the item
	/// texts.
	/// </summary>
	private List<string> keys;
	private string clickedOn, key, value, test;
	
	/// <summary>
	/// Score per find passed to AddScore; ten finds make ten calls of 10000.
	/// </summary>
	private int pointsPerObject;
	private AnimatorStateInfo stateInfo;
	
	
	
	private void Start()
	{
		clickedOn = key = value = string.Empty;
		pointsPerObject = 10000;
		
		hiddenObjectsInThisGame[0].GetComponent<HiddenObject>().translatedWord = LanguageManager.jamJar;
		hiddenObjectsInThisGame[1].GetComponent<HiddenObject>().translatedWord = LanguageManager.iceCream;
		hiddenObjectsInThisGame[2].GetComponent<HiddenObject>().translatedWord = LanguageManager.greenCocktail;
		hiddenObjectsInThisGame[3].GetComponent<HiddenObject>().translatedWord = LanguageManager.grapes;
		hiddenObjectsInThisGame[4].GetComponent<HiddenObject>().translatedWord = LanguageManager.fortuneCookie;
		hiddenObjectsInThisGame[5].GetComponent<HiddenObject>().translatedWord = LanguageManager.fish;
		hiddenObjectsInThisGame[6].GetComponent<HiddenObject>().translatedWord = LanguageManager.fins;
		hiddenObjectsInThisGame[7].GetComponent<HiddenObject>().translatedWord = LanguageManager.chopsticks;
		hiddenObjectsInThisGame[8].GetComponent<HiddenObject>().translatedWord = LanguageManager.dragonFruit;
		hiddenObjectsInThisGame[9].GetComponent<HiddenObject>().translatedWord = LanguageManager.dog;

		// StartGame must run after the words above are assigned, because it reads translatedWord
		// into the dictionary.
		Invoke("StartGame", gameController.startGameTime);
	}
	
	
	
	private void StartGame()
	{
		// Repeated in FindHiddenObjects and Win because Variables.startGame is shared, and this
		// script must act only for stored game number 4.
		if(GeneralSettings.world2GameNumberInLevel[6] == 4)
		{
			Variables.startGame = true;
			
			for(int i = 0; i < hiddenObjectsInThisGame.Length; i++)
			{
				// Clicks on any object are blocked from here until the four EnableCollider calls
				// below.
				hiddenObjectsInThisGame[i].collider2D.enabled = false;
			}
			
			
			gameController.hiddenObjectsDictionary = new Dictionary<string, string>(hiddenObjectsInThisGame.Length);
			
			for(int i = 0; i < hiddenObjectsInThisGame.Length; i++)
			{
				// A duplicate hiddenObjectName makes Dictionary.Add throw ArgumentException and
				// stops setup partway.
				gameController.hiddenObjectsDictionary.Add(hiddenObjectsInThisGame[i].GetComponent<HiddenObject>().hiddenObjectName,
				                                           hiddenObjectsInThisGame[i].GetComponent<HiddenObject>().translatedWord);
			}
			
			
			gameController.hiddenObjectsDictionary = Randomness.ShuffleStringsDictionary(gameController.hiddenObjectsDictionary);
			keys = new List<string>(gameController.hiddenObjectsDictionary.Keys);
			
			
			// Needs at least four entries in the dictionary; with ten there are always four.
			gameController.items.item1text.text = gameController.hiddenObjectsDictionary[keys[0]];
			gameController.items.item2text.text = gameController.hiddenObjectsDictionary[keys[1]];
			gameController.items.item3text.text = gameController.hiddenObjectsDictionary[keys[2]];
			gameController.items.item4text.text = gameController.hiddenObjectsDictionary[keys[3]];
			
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
		// The count increases by exactly one per find, so equality with 10, the number of objects
		// in Start, triggers once.
		if(GeneralSettings.world2GameNumberInLevel[6] == 4 && gameController.numberOfHiddenObjects == 10)
		{
			Variables.startGame = false;
			
			Invoke("CallFinishLevelHolder", 1.1f);
			
			// Advances the stored number from 4 to 5, so this script's gates all fail afterwards.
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
		if(GeneralSettings.world2GameNumberInLevel[6] == 4)
		{
			if(Input.GetMouseButtonDown(0))
			{
				// Both raycasts use the same mouse position, and the branch below runs only when
				// their results are equal.
				clickedOn = gameController.RaycastFunct2D(Input.mousePosition);
				var result = gameController.RaycastFunct2D(Input.mousePosition);
				
				if(clickedOn.Equals(result))
				{
					if(result.Equals("Background"))
					{
						// A click on the background is a miss and does not touch the found count.
						gameController.WrongAnswer();
					}
					else
					{
						// Clicks on "Buttons" are ignored, and ComboByTime is also skipped for
						// this frame.
						if(result.Equals("Buttons"))
							return;
						
						
						// Each hidden object needs a child named AnimationHolder with an Animation
						// component, or this line throws.
						GameObject.Find(result + "/AnimationHolder").animation.Play();
						
						SetBingo(result);
						
						GameObject.Find(result).collider2D.enabled = false;
						gameController.numberOfHiddenObjects++;
						gameController.AddScore(pointsPerObject);
						
						key = GameObject.Find(result).GetComponent<HiddenObject>().hiddenObjectName;
						value = GameObject.Find(result).GetComponent<HiddenObject>().translatedWord;
						
						// Hands the found object's name and word to the controller.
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
		// Reads layer 0; if the bingo state is already current, the first Play rewinds it to time
		// 0 before it plays again.
		stateInfo = gameController.bingos.bingoAnimator.GetCurrentAnimatorStateInfo(0);
		
		if (stateInfo.nameHash == gameController.bingos.bingoStateHash)
		{
			gameController.bingos.bingoAnimator.Play(gameController.bingos.bingoStateHash, -1, 0f);
		}
		
		gameController.bingos.bingoAnimator.Play(gameController.bingos.bingoStateHash);
		
		gameController.bingos.bingo.transform.position = GameObject.Find(result).transform.position;
		
		
		// First true flag from 2x to 6x sets the text; no flag set gives X1.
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
