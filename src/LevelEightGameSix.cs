/*
 * Runs the sixth hidden-object round of level eight. Start gives each scene object its localized
 * word and schedules StartGame, which builds the controller's name-to-word dictionary, shuffles
 * it, keeps twelve entries and fills the four list labels. While Variables.startGame is set,
 * Update handles clicks, checks for the win and lets the controller pause after wrong answers.
 * Each step is gated on GeneralSettings.world2GameNumberInLevel[4] being 6, so this script stays
 * idle while another round of the level is active. Finding twelve objects adds coins and points,
 * saves them to PlayerPrefs and opens the high score menu after a short delay.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;


public class LevelEightGameSix : MonoBehaviour
{
	public GameControllerLevelEight gameController;
	public GameObject[] hiddenObjectsInThisGame;
	/// <summary>
	/// Key order of the shuffled dictionary, trimmed to the twelve names that stay in play; its
	/// first four fill the list labels.
	/// </summary>
	List<string> keys;
	string clickedOn, key, value, test;
	/// <summary>
	/// Score passed to the controller for each object found.
	/// </summary>
	int pointsPerObject;
	AnimatorStateInfo stateInfo;
	
	
	
	void Start() 
	{
		clickedOn = key = value = string.Empty;
		pointsPerObject = 10000;
		
		// Slots are matched to words by position, from slot 0 up to slot 16, so the array needs at
		// least 17 elements or this throws.
		hiddenObjectsInThisGame[0].GetComponent<HiddenObject>().translatedWord = LanguageManager.cellphone;
		hiddenObjectsInThisGame[1].GetComponent<HiddenObject>().translatedWord = LanguageManager.horse;
		hiddenObjectsInThisGame[2].GetComponent<HiddenObject>().translatedWord = LanguageManager.guitar;
		hiddenObjectsInThisGame[3].GetComponent<HiddenObject>().translatedWord = LanguageManager.gramophone;
		hiddenObjectsInThisGame[4].GetComponent<HiddenObject>().translatedWord = LanguageManager.goldenRecord;
		hiddenObjectsInThisGame[5].GetComponent<HiddenObject>().translatedWord = LanguageManager.greenGlasses;
		hiddenObjectsInThisGame[6].GetComponent<HiddenObject>().translatedWord = LanguageManager.present;
		hiddenObjectsInThisGame[7].GetComponent<HiddenObject>().translatedWord = LanguageManager.fruitBasket;
		hiddenObjectsInThisGame[8].GetComponent<HiddenObject>().translatedWord = LanguageManager.brancin;
		hiddenObjectsInThisGame[9].GetComponent<HiddenObject>().translatedWord = LanguageManager.eiffelTower;
		hiddenObjectsInThisGame[10].GetComponent<HiddenObject>().translatedWord = LanguageManager.discoball;		
		hiddenObjectsInThisGame[11].GetComponent<HiddenObject>().translatedWord = LanguageManager.clock;
		hiddenObjectsInThisGame[12].GetComponent<HiddenObject>().translatedWord = LanguageManager.cat;
		hiddenObjectsInThisGame[13].GetComponent<HiddenObject>().translatedWord = LanguageManager.candles;
		hiddenObjectsInThisGame[14].GetComponent<HiddenObject>().translatedWord = LanguageManager.cameraHO;
		hiddenObjectsInThisGame[15].GetComponent<HiddenObject>().translatedWord = LanguageManager.cake;
		hiddenObjectsInThisGame[16].GetComponent<HiddenObject>().translatedWord = LanguageManager.bread;
		
		// Invoke looks the method up by its string name, so renaming StartGame silently stops the
		// round from starting; the gate is checked only once, when the delay ends.
		Invoke("StartGame", gameController.startGameTime);
	}


	void StartGame()
	{
		if (GeneralSettings.world2GameNumberInLevel[4] == 6) 
		{
			Variables.startGame = true;
			
			for(int i = 0; i < hiddenObjectsInThisGame.Length; i++)
			{
				// Colliders start off so nothing can be clicked until the controller enables them.
				hiddenObjectsInThisGame[i].collider2D.enabled = false;
			}
		
			gameController.hiddenObjectsDictionary = new Dictionary<string, string>(hiddenObjectsInThisGame.Length);	
			
			for(int i = 0; i < hiddenObjectsInThisGame.Length; i++)
			{
			    // Add throws on a repeated hiddenObjectName, so each object in the array needs a
			    // distinct name.
			    gameController.hiddenObjectsDictionary.Add(hiddenObjectsInThisGame[i].GetComponent<HiddenObject>().hiddenObjectName, 
															hiddenObjectsInThisGame[i].GetComponent<HiddenObject>().translatedWord);
			}
			
			gameController.hiddenObjectsDictionary = Randomness.ShuffleStringsDictionary(gameController.hiddenObjectsDictionary);
			keys = new List<string>(gameController.hiddenObjectsDictionary.Keys);		
			
			// Removes from the end down to index 12, keeping indices 0 to 11: with 17 objects,
			// indices 16 to 12 go and 12 keys remain. With twelve or fewer objects the loop does
			// nothing.
			for(int i = keys.Count - 1; i >= 12; i--)
			{
				keys.RemoveAt(i);
			}			
			// ToList copies the dropped names first, so the loop below does not change the
			// dictionary while its Keys are being enumerated.
			List<string> differences = gameController.hiddenObjectsDictionary.Keys.Except(keys).ToList();

			foreach (var difference in differences)
			{
				gameController.hiddenObjectsDictionary.Remove(difference);
			}			
		
			gameController.items.item1text.text = gameController.hiddenObjectsDictionary[keys[0]];
			gameController.items.item2text.text = gameController.hiddenObjectsDictionary[keys[1]];
			gameController.items.item3text.text = gameController.hiddenObjectsDictionary[keys[2]];
			gameController.items.item4text.text = gameController.hiddenObjectsDictionary[keys[3]];

			// Four calls, one for each label filled above.
			for (int i = 0; i < 4; i++)
			{
				gameController.EnableCollider();
			}			
		}	
	}


    void Update()
    {
		// Win runs right after FindHiddenObjects in the same frame, so the click that finds the
		// twelfth object ends the round at once.
		if (Variables.startGame)
		{
        	FindHiddenObjects();
			Win();
			gameController.PauseGameOnFiveWrongAnswers();
		}
    }
	

	void Win()
	{	
		// Twelve matches the number of keys kept in StartGame.
		if (GeneralSettings.world2GameNumberInLevel[4] == 6 && gameController.numberOfHiddenObjects == 12)
		{
			// Clearing the flag stops Update from handling more clicks or paying this reward
			// again.
			Variables.startGame = false;			
			// The delay lets the last find's animations play before the high score menu opens.
			Invoke("CallFinishLevelHolder", 1.1f);
			GeneralSettings.world2GameNumberInLevel[4] = 6; 
			GeneralSettings.coins += GeneralSettings.coinsAddedOnEndOfLevel;
			GeneralSettings.world2Points[4] += gameController.pointsSum;
			
			PlayerPrefs.SetInt("levelEightGameNumber", GeneralSettings.world2GameNumberInLevel[4]);
			PlayerPrefs.SetInt("coins", GeneralSettings.coins);
			PlayerPrefs.SetInt("pointsInLevelEight", GeneralSettings.world2Points[4]);
			PlayerPrefs.Save();
		}
	}


	void CallFinishLevelHolder()
	{
		gameController.ResetCombo();
		gameController.menuManager.ShowMenu(gameController.menus.highScoreMenu);
		gameController.scripts.highScoreScript.SendMessage("FinishHolderInHighScoreMenu");
	}


	void FindHiddenObjects()
	{
		if (GeneralSettings.world2GameNumberInLevel[4] == 6)
		{	
			// A click is handled only on the frame the left button goes down.
			if (Input.GetMouseButtonDown(0))
			{	
				clickedOn = gameController.RaycastFunct2D(Input.mousePosition);
				string result = gameController.RaycastFunct2D(Input.mousePosition);

				if (clickedOn.Equals(result))
				{	
					// A click on the background counts as a wrong answer, and a click on the
					// buttons is ignored.
					if (result.Equals("Background"))
					{
						gameController.WrongAnswer();
						return;
					}
					
					if (result.Equals("Buttons"))
					{
						return;
					}

					//Playing the animation on the current object
					GameObject.Find(result + "/AnimationHolder").animation.Play();

					// Any other hit is treated as a found object. Its name must resolve through
					// GameObject.Find and have an AnimationHolder child.
					SetBingo(result);
					// Turning the collider off keeps a second click on the same object from
					// counting again.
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
		
			// Runs on every frame of the round, not only on clicks.
			gameController.ComboByTime();
		}
	}


	#region SetBingo
	void SetBingo(string result)
	{
		// Reads the current state of layer 0 to tell whether the bingo animation is already
		// showing.
		stateInfo = gameController.bingos.bingoAnimator.GetCurrentAnimatorStateInfo(0);
		if (stateInfo.nameHash == gameController.bingos.bingoStateHash )
		{	
			// We need to reset from the beginning
    		gameController.bingos.bingoAnimator.Play(gameController.bingos.bingoStateHash, -1, 0f);
		}
		// If the bingo state was already playing, the call above restarted it at normalized time
		// 0; otherwise this call starts it.
		gameController.bingos.bingoAnimator.Play(gameController.bingos.bingoStateHash);
		gameController.bingos.bingo.transform.position = GameObject.Find(result).transform.position;

		// The first flag set, checked in order from 2x to 6x, picks the label. For example,
		// combo3x set with combo2x clear shows X3, and no flag set shows X1.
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
	#endregion
}
