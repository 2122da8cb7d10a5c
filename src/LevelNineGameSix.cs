/*
 * Runs the largest level nine hidden-object round, active while
 * GeneralSettings.world2GameNumberInLevel[6] equals 6. Start gives thirty-one HiddenObject
 * components their LanguageManager words and delays StartGame by gameController.startGameTime.
 * StartGame builds gameController.hiddenObjectsDictionary from all of them, keeps only the first
 * twelve keys of the returned dictionary, drops the rest and shows four words. It also sets the
 * shared Variables.startGame flag. While that flag holds, Update handles clicks, the win check and
 * the wrong-answer pause. Twelve finds end the round, save progress and open the high-score menu
 * 1.1 seconds later.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;

public class LevelNineGameSix : MonoBehaviour
{
	public GameControllerLevelNine gameController;
	/// <summary>
	/// Start writes words to indexes 0 to 30, so the array needs at least thirty-one entries; only
	/// twelve of them take part in a round.
	/// </summary>
	public GameObject[] hiddenObjectsInThisGame;
	/// <summary>
	/// After StartGame this holds exactly the names kept for the round, in the returned
	/// dictionary's order.
	/// </summary>
	private List<string> keys;
	private string clickedOn, key, value, test;
	
	private int pointsPerObject;
	private AnimatorStateInfo stateInfo;
	
	
	
	private void Start()
	{
		clickedOn = key = value = string.Empty;
		// Added per find; twelve finds give twelve AddScore calls of 10000.
		pointsPerObject = 10000;
		
		hiddenObjectsInThisGame[0].GetComponent<HiddenObject>().translatedWord = LanguageManager.piePiece;
		hiddenObjectsInThisGame[1].GetComponent<HiddenObject>().translatedWord = LanguageManager.parrot;
		hiddenObjectsInThisGame[2].GetComponent<HiddenObject>().translatedWord = LanguageManager.redBellPepper;
		hiddenObjectsInThisGame[3].GetComponent<HiddenObject>().translatedWord = LanguageManager.origami;
		hiddenObjectsInThisGame[4].GetComponent<HiddenObject>().translatedWord = LanguageManager.mug;
		hiddenObjectsInThisGame[5].GetComponent<HiddenObject>().translatedWord = LanguageManager.microwave;
		hiddenObjectsInThisGame[6].GetComponent<HiddenObject>().translatedWord = LanguageManager.melon;
		hiddenObjectsInThisGame[7].GetComponent<HiddenObject>().translatedWord = LanguageManager.lime;
		hiddenObjectsInThisGame[8].GetComponent<HiddenObject>().translatedWord = LanguageManager.fan;
		hiddenObjectsInThisGame[9].GetComponent<HiddenObject>().translatedWord = LanguageManager.jamJar;
		hiddenObjectsInThisGame[10].GetComponent<HiddenObject>().translatedWord = LanguageManager.iceCream;
		hiddenObjectsInThisGame[11].GetComponent<HiddenObject>().translatedWord = LanguageManager.greenCocktail;
		hiddenObjectsInThisGame[12].GetComponent<HiddenObject>().translatedWord = LanguageManager.grapes;
		hiddenObjectsInThisGame[13].GetComponent<HiddenObject>().translatedWord = LanguageManager.fortuneCookie;
		hiddenObjectsInThisGame[14].GetComponent<HiddenObject>().translatedWord = LanguageManager.fish;
		hiddenObjectsInThisGame[15].GetComponent<HiddenObject>().translatedWord = LanguageManager.fins;
		hiddenObjectsInThisGame[16].GetComponent<HiddenObject>().translatedWord = LanguageManager.chopsticks;
		hiddenObjectsInThisGame[17].GetComponent<HiddenObject>().translatedWord = LanguageManager.dragonFruit;
		hiddenObjectsInThisGame[18].GetComponent<HiddenObject>().translatedWord = LanguageManager.dog;
		hiddenObjectsInThisGame[19].GetComponent<HiddenObject>().translatedWord = LanguageManager.daisy;
		hiddenObjectsInThisGame[20].GetComponent<HiddenObject>().translatedWord = LanguageManager.crane;
		hiddenObjectsInThisGame[21].GetComponent<HiddenObject>().translatedWord = LanguageManager.cookingTools;
		hiddenObjectsInThisGame[22].GetComponent<HiddenObject>().translatedWord = LanguageManager.cookingPot;
		hiddenObjectsInThisGame[23].GetComponent<HiddenObject>().translatedWord = LanguageManager.cookingCap;
		hiddenObjectsInThisGame[24].GetComponent<HiddenObject>().translatedWord = LanguageManager.coffeeStain;
		hiddenObjectsInThisGame[25].GetComponent<HiddenObject>().translatedWord = LanguageManager.clock;
		hiddenObjectsInThisGame[26].GetComponent<HiddenObject>().translatedWord = LanguageManager.cherry;
		hiddenObjectsInThisGame[27].GetComponent<HiddenObject>().translatedWord = LanguageManager.ceramicJars;
		hiddenObjectsInThisGame[28].GetComponent<HiddenObject>().translatedWord = LanguageManager.cactus;
		hiddenObjectsInThisGame[29].GetComponent<HiddenObject>().translatedWord = LanguageManager.butterfly;
		hiddenObjectsInThisGame[30].GetComponent<HiddenObject>().translatedWord = LanguageManager.bread;

		// StartGame reads translatedWord, so it has to run after the assignments above.
		Invoke("StartGame", gameController.startGameTime);
	}
	
	
	
	private void StartGame()
	{
		// Also checked in FindHiddenObjects and Win, because Variables.startGame is shared and
		// says nothing about which round is stored.
		if(GeneralSettings.world2GameNumberInLevel[6] == 6)
		{
			Variables.startGame = true;
			
			for(int i = 0; i < hiddenObjectsInThisGame.Length; i++)
			{
				// Disables all thirty-one colliders, including those of objects dropped below,
				// before the EnableCollider loop.
				hiddenObjectsInThisGame[i].collider2D.enabled = false;
			}
			
			
			gameController.hiddenObjectsDictionary = new Dictionary<string, string>(hiddenObjectsInThisGame.Length);
			
			for(int i = 0; i < hiddenObjectsInThisGame.Length; i++)
			{
				// Every hiddenObjectName must be distinct, or Dictionary.Add throws
				// ArgumentException.
				gameController.hiddenObjectsDictionary.Add(hiddenObjectsInThisGame[i].GetComponent<HiddenObject>().hiddenObjectName,
				                                           hiddenObjectsInThisGame[i].GetComponent<HiddenObject>().translatedWord);
			}
			
			
			gameController.hiddenObjectsDictionary = Randomness.ShuffleStringsDictionary(gameController.hiddenObjectsDictionary);
			keys = new List<string>(gameController.hiddenObjectsDictionary.Keys);
			
			// Removes from the end down to index 12; with 31 keys this makes 19 removals and
			// leaves indexes 0 to 11. With twelve or fewer keys nothing is removed.
			for(int i = keys.Count-1; i >= 12; i--)
			{
				keys.RemoveAt(i);
			}
			
			// ToList materializes the difference first, because Except is lazy and removing from
			// the dictionary while enumerating its Keys would throw InvalidOperationException.
			var droppedKeys = gameController.hiddenObjectsDictionary.Keys.Except(keys).ToList();
			
			foreach(var droppedKey in droppedKeys)
			{
				// Leaves the dictionary holding the same twelve names as keys, so both agree on
				// which objects belong to this round.
				gameController.hiddenObjectsDictionary.Remove(droppedKey);
			}
			
			
			// Reads the first four of the twelve kept names.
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
		// The count rises by one per find, so equality with 12, the number of kept keys, fires
		// once.
		if(GeneralSettings.world2GameNumberInLevel[6] == 6 && gameController.numberOfHiddenObjects == 12)
		{
			Variables.startGame = false;
			
			Invoke("CallFinishLevelHolder", 1.1f);
			
			// Writes 6 rather than incrementing, so the saved levelNineGameNumber stays 6. The
			// gates here still pass, and only Variables.startGame being false keeps Update from
			// running the round again.
			GeneralSettings.world2GameNumberInLevel[6] = 6;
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
		if(GeneralSettings.world2GameNumberInLevel[6] == 6)
		{
			if(Input.GetMouseButtonDown(0))
			{
				// Both raycasts use one mouse position, and the branch below needs their results
				// to be equal.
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
						// Leaving here also skips ComboByTime for this frame.
						if(result.Equals("Buttons"))
							return;
						
						
						// Assumes a child named AnimationHolder with an Animation component on
						// each hidden object.
						GameObject.Find(result + "/AnimationHolder").animation.Play();
						
						SetBingo(result);
						
						// Stops repeat counting only if RaycastFunct2D skips objects whose
						// colliders are off.
						GameObject.Find(result).collider2D.enabled = false;
						gameController.numberOfHiddenObjects++;
						gameController.AddScore(pointsPerObject);
						
						key = GameObject.Find(result).GetComponent<HiddenObject>().hiddenObjectName;
						value = GameObject.Find(result).GetComponent<HiddenObject>().translatedWord;
						
						// Passes the found object's name and word to the controller.
						gameController.ChangeObjectInList(key, value);
						
						gameController.FillCombo();
						gameController.ResetWrongAnswers();
						gameController.DisableHint();
					}
				}
			}
			
			// Runs on each frame of this round unless the frame returned on "Buttons".
			gameController.ComboByTime();
		}
	}
	
	
	
	private void SetBingo(string result)
	{
		stateInfo = gameController.bingos.bingoAnimator.GetCurrentAnimatorStateInfo(0);
		
		// Rewinds the bingo animation to time 0 when it is already the current state on layer 0,
		// so each find replays it in full.
		if (stateInfo.nameHash == gameController.bingos.bingoStateHash)
		{
			gameController.bingos.bingoAnimator.Play(gameController.bingos.bingoStateHash, -1, 0f);
		}
		
		gameController.bingos.bingoAnimator.Play(gameController.bingos.bingoStateHash);
		
		gameController.bingos.bingo.transform.position = GameObject.Find(result).transform.position;
		
		
		// The first true flag from 2x to 6x sets the text; with no flag set it reads X1.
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
