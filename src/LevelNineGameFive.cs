/*
 * Runs one hidden-object round of level nine that is active only while
 * GeneralSettings.world2GameNumberInLevel[6] equals 5. Start writes a LanguageManager word into
 * each of twelve HiddenObject components, then schedules StartGame after
 * gameController.startGameTime. StartGame maps object names to words in
 * gameController.hiddenObjectsDictionary, fills four item texts and sets the shared
 * Variables.startGame flag. While that flag is set, Update handles clicks, checks for a win and
 * lets the controller pause after wrong answers. A win saves progress, coins and points to
 * PlayerPrefs, then opens the high-score menu 1.1 seconds later.
 */
using UnityEngine;
using System.Collections.Generic;

public class LevelNineGameFive : MonoBehaviour
{
	public GameControllerLevelNine gameController;
	/// <summary>
	/// Start assigns words by index, from piePiece at element 0 to bread at element 11, so the
	/// array needs at least twelve entries or Start throws IndexOutOfRangeException.
	/// </summary>
	public GameObject[] hiddenObjectsInThisGame;
	/// <summary>
	/// Object names in the enumeration order of the dictionary returned by the shuffle; only
	/// entries 0 to 3 are read.
	/// </summary>
	private List<string> keys;
	private string clickedOn, key, value, test;
	
	/// <summary>
	/// Passed to AddScore once per found object, so a full round of twelve finds makes twelve calls
	/// of 10000.
	/// </summary>
	private int pointsPerObject;
	private AnimatorStateInfo stateInfo;
	
	
	
	private void Start()
	{
		clickedOn = key = value = string.Empty;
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
		hiddenObjectsInThisGame[11].GetComponent<HiddenObject>().translatedWord = LanguageManager.bread;
		
		// The delay lets every translatedWord above be set before StartGame copies them into the
		// dictionary.
		Invoke("StartGame", gameController.startGameTime);
	}
	
	
	
	private void StartGame()
	{
		// The same check guards FindHiddenObjects and Win, because Variables.startGame is a shared
		// static flag and this script must stay idle when another round number is stored.
		if(GeneralSettings.world2GameNumberInLevel[6] == 5)
		{
			Variables.startGame = true;
			
			for(int i = 0; i < hiddenObjectsInThisGame.Length; i++)
			{
				// Every hidden object starts the round unclickable; in this file only the four
				// EnableCollider calls below follow this step.
				hiddenObjectsInThisGame[i].collider2D.enabled = false;
			}
			
			
			gameController.hiddenObjectsDictionary = new Dictionary<string, string>(hiddenObjectsInThisGame.Length);
			
			for(int i = 0; i < hiddenObjectsInThisGame.Length; i++)
			{
				// Dictionary.Add throws ArgumentException on a duplicate key, so each
				// hiddenObjectName in the array must be distinct.
				gameController.hiddenObjectsDictionary.Add(hiddenObjectsInThisGame[i].GetComponent<HiddenObject>().hiddenObjectName,
				                                           hiddenObjectsInThisGame[i].GetComponent<HiddenObject>().translatedWord);
			}
			
			
			gameController.hiddenObjectsDictionary = Randomness.ShuffleStringsDictionary(gameController.hiddenObjectsDictionary);
			// Snapshot of the returned dictionary's key order; keys[3] needs at least four
			// entries.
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
		// Exact equality works because the count rises by one per find; 12 matches the twelve
		// objects set up in Start.
		if(GeneralSettings.world2GameNumberInLevel[6] == 5 && gameController.numberOfHiddenObjects == 12)
		{
			Variables.startGame = false;
			
			// Progress is saved at once below, while the menu opens 1.1 seconds later.
			Invoke("CallFinishLevelHolder", 1.1f);
			
			// Moves the stored number from 5 to 6, so every gate in this script fails from now on.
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
		if(GeneralSettings.world2GameNumberInLevel[6] == 5)
		{
			// True only on the frame the left button goes down, so holding the button counts once.
			if(Input.GetMouseButtonDown(0))
			{
				clickedOn = gameController.RaycastFunct2D(Input.mousePosition);
				var result = gameController.RaycastFunct2D(Input.mousePosition);
				
				// Both strings come from raycasts at the same mouse position, and the branch runs
				// only when they are equal.
				if(clickedOn.Equals(result))
				{
					if(result.Equals("Background"))
					{
						gameController.WrongAnswer();
					}
					else
					{
						// Returning here also skips ComboByTime for this frame.
						if(result.Equals("Buttons"))
							return;
						
						
						GameObject.Find(result + "/AnimationHolder").animation.Play();
						
						SetBingo(result);
						
						// The count below rises once per object as long as RaycastFunct2D reports
						// only objects whose colliders are enabled.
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
			
			// Runs on every frame of this round, click or not, except a frame that returned on
			// "Buttons".
			gameController.ComboByTime();
		}
	}
	
	
	
	private void SetBingo(string result)
	{
		// If the bingo state is already playing, it restarts from normalized time 0 so a quick
		// second find replays the whole animation.
		stateInfo = gameController.bingos.bingoAnimator.GetCurrentAnimatorStateInfo(0);
		
		if (stateInfo.nameHash == gameController.bingos.bingoStateHash)
		{
			gameController.bingos.bingoAnimator.Play(gameController.bingos.bingoStateHash, -1, 0f);
		}
		
		gameController.bingos.bingoAnimator.Play(gameController.bingos.bingoStateHash);
		
		gameController.bingos.bingo.transform.position = GameObject.Find(result).transform.position;
		
		
		// Flags are tested from 2x upward and the first true one sets the text; when none is set
		// the text shows X1.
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
