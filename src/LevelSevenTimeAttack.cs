/*
 * Runs a timed hidden-object round that is active while GeneralSettings.world2GameNumberInLevel[3]
 * equals 1. Start assigns localized words to thirty objects and delays StartTimeAttackMode by the
 * controller's start time. That method builds and shuffles the controller's dictionary, shows four
 * words and raises Variables.startGame. While the flag is set, Update handles clicks, the end
 * check and the pause rule on every frame. The round ends only when the controller's TimeInt
 * reaches 0, not after a number of finds. The ending adds coins and this round's points, saves
 * them and shows the high score menu after 1.1 seconds.
 */
using UnityEngine;
using System.Collections.Generic;

public class LevelSevenTimeAttack : MonoBehaviour
{

	/// <summary>
	/// All shared round state (dictionary, found count, score, combo, timer and UI references) is
	/// read from and written to this controller.
	/// </summary>
	public GameControllerLevelSeven gameControllerTA;
	public GameObject[] hiddenObjectsInThisGame;
	/// <summary>
	/// The shuffled key order; its first four keys pick the words shown in the item texts.
	/// </summary>
	private List<string> keys;
	string clickedOn;
	string key, value, test;
	/// <summary>
	/// Set to 10000 and passed to AddScore per found object, so the round's score grows with every
	/// find until time runs out.
	/// </summary>
	int pointsPerObject;
	/// <summary>
	/// Layer-0 state of the bingo animator, read in SetBingo.
	/// </summary>
	AnimatorStateInfo stateInfo; 

	void Start()
	{
		clickedOn = key = value = string.Empty;
		pointsPerObject = 10000;
		
	    // Thirty words are assigned by index, so hiddenObjectsInThisGame needs at least thirty
	    // elements in a matching Inspector order.
	    hiddenObjectsInThisGame[0].GetComponent<HiddenObject>().translatedWord = LanguageManager.violin;
		hiddenObjectsInThisGame[1].GetComponent<HiddenObject>().translatedWord = LanguageManager.Typewriter;
		hiddenObjectsInThisGame[2].GetComponent<HiddenObject>().translatedWord = LanguageManager.turtle;
		hiddenObjectsInThisGame[3].GetComponent<HiddenObject>().translatedWord = LanguageManager.trafficCone;
		hiddenObjectsInThisGame[4].GetComponent<HiddenObject>().translatedWord = LanguageManager.tempera;
		hiddenObjectsInThisGame[5].GetComponent<HiddenObject>().translatedWord = LanguageManager.teddyBear;
		hiddenObjectsInThisGame[6].GetComponent<HiddenObject>().translatedWord = LanguageManager.sun;
		hiddenObjectsInThisGame[7].GetComponent<HiddenObject>().translatedWord = LanguageManager.strawberry;
		hiddenObjectsInThisGame[8].GetComponent<HiddenObject>().translatedWord = LanguageManager.spilledDrink;
		hiddenObjectsInThisGame[9].GetComponent<HiddenObject>().translatedWord = LanguageManager.seashell;
		hiddenObjectsInThisGame[10].GetComponent<HiddenObject>().translatedWord = LanguageManager.racquet;
		hiddenObjectsInThisGame[11].GetComponent<HiddenObject>().translatedWord = LanguageManager.pizza;
		hiddenObjectsInThisGame[12].GetComponent<HiddenObject>().translatedWord = LanguageManager.penguin;
		hiddenObjectsInThisGame[13].GetComponent<HiddenObject>().translatedWord = LanguageManager.redBellPepper;
		hiddenObjectsInThisGame[14].GetComponent<HiddenObject>().translatedWord = LanguageManager.owl;
		hiddenObjectsInThisGame[15].GetComponent<HiddenObject>().translatedWord = LanguageManager.oldRadio;
		hiddenObjectsInThisGame[16].GetComponent<HiddenObject>().translatedWord = LanguageManager.octopus;
		hiddenObjectsInThisGame[17].GetComponent<HiddenObject>().translatedWord = LanguageManager.mixer;
		hiddenObjectsInThisGame[18].GetComponent<HiddenObject>().translatedWord = LanguageManager.microscope;
		hiddenObjectsInThisGame[19].GetComponent<HiddenObject>().translatedWord = LanguageManager.padlock;
        hiddenObjectsInThisGame[20].GetComponent<HiddenObject>().translatedWord = LanguageManager.orangeJuice;
		hiddenObjectsInThisGame[21].GetComponent<HiddenObject>().translatedWord = LanguageManager.hamburger;
		hiddenObjectsInThisGame[22].GetComponent<HiddenObject>().translatedWord = LanguageManager.greenBottle;
		hiddenObjectsInThisGame[23].GetComponent<HiddenObject>().translatedWord = LanguageManager.deskGlobe;
		hiddenObjectsInThisGame[24].GetComponent<HiddenObject>().translatedWord = LanguageManager.carp;
		hiddenObjectsInThisGame[25].GetComponent<HiddenObject>().translatedWord = LanguageManager.paint;
		hiddenObjectsInThisGame[26].GetComponent<HiddenObject>().translatedWord = LanguageManager.dice;
		hiddenObjectsInThisGame[27].GetComponent<HiddenObject>().translatedWord = LanguageManager.cookingCap;
		hiddenObjectsInThisGame[28].GetComponent<HiddenObject>().translatedWord = LanguageManager.clothesHanger;
		hiddenObjectsInThisGame[29].GetComponent<HiddenObject>().translatedWord = LanguageManager.clock;
		
		// The method is found by its name string, so StartTimeAttackMode must not be renamed
		// without changing this call.
		Invoke("StartTimeAttackMode", gameControllerTA.startGameTime);
	}

	// Starts the game
	void StartTimeAttackMode()
	{
		// Setup happens only when the stored game number at index 3 is 1.
		if (GeneralSettings.world2GameNumberInLevel[3] == 1)
		{
			Variables.startGame = true;
			// Every object's collider is switched off before the dictionary is built.
			for (int i = 0; i < hiddenObjectsInThisGame.Length; i++)
				hiddenObjectsInThisGame[i].collider2D.enabled = false;

			// Add throws on a repeated hiddenObjectName, so all thirty names must differ.
			gameControllerTA.hiddenObjectsDictionary = new Dictionary<string, string>(hiddenObjectsInThisGame.Length);

			for (int j = 0; j < hiddenObjectsInThisGame.Length; j++)
				gameControllerTA.hiddenObjectsDictionary.Add(hiddenObjectsInThisGame[j].GetComponent<HiddenObject>().hiddenObjectName, hiddenObjectsInThisGame[j].GetComponent<HiddenObject>().translatedWord);

			// The returned dictionary replaces the original, and the keys are read in its order.
			gameControllerTA.hiddenObjectsDictionary = Randomness.ShuffleStringsDictionary(gameControllerTA.hiddenObjectsDictionary);

			keys = new List<string>(gameControllerTA.hiddenObjectsDictionary.Keys);

			// At least four entries are needed, or keys[3] throws.
			gameControllerTA.items.item1text.text = gameControllerTA.hiddenObjectsDictionary[keys[0]];
			gameControllerTA.items.item2text.text = gameControllerTA.hiddenObjectsDictionary[keys[1]];
			gameControllerTA.items.item3text.text = gameControllerTA.hiddenObjectsDictionary[keys[2]];
			gameControllerTA.items.item4text.text = gameControllerTA.hiddenObjectsDictionary[keys[3]];

			// EnableCollider runs four times, once for each item text filled above.
			for (int i = 0; i < 4; ++i)
				gameControllerTA.EnableCollider();
		}
	}


	void Update()
	{
		if (Variables.startGame)
		{
			// Clicks are processed before the time check, so a find in the last frame still scores
			// before the round ends.
			FindHiddenObjects();
			WinTimeAttack();
            gameControllerTA.PauseGameOnFiveWrongAnswers();
		}
	}

	// Called when the time runs out
	// Finish the game
	void WinTimeAttack()
	{
		if (GeneralSettings.world2GameNumberInLevel[3] == 1)
		{
			// Only the timer ends this round; finding all thirty objects does not, and the
			// equality test needs TimeInt to reach exactly 0.
			if (gameControllerTA.TimeInt == 0)
			{
				print("time int < 0");
				// Clearing the shared flag stops Update from doing any further work, so this block
				// runs once.
				Variables.startGame = false;
				Invoke("CallFinishLevelHolder", 1.1f);
				GeneralSettings.world2GameNumberInLevel[3] = GeneralSettings.world2GameNumberInLevel[3];
				// Each round adds coinsAddedOnEndOfLevel to the coin total.
				GeneralSettings.coins += GeneralSettings.coinsAddedOnEndOfLevel;
				// Points accumulate across rounds: for example, a stored 50000 plus a round's
				// 30000 gives 80000.
				GeneralSettings.world2Points[3] += gameControllerTA.pointsSum;
				// Only coins and "pointsInLevelSevenTA" are persisted here; Save flushes them at
				// once.
				PlayerPrefs.SetInt("coins", GeneralSettings.coins);
				PlayerPrefs.SetInt("pointsInLevelSevenTA", GeneralSettings.world2Points[3]);
				PlayerPrefs.Save();
			}
		}

	}


	void CallFinishLevelHolder()
	{
        // The combo is reset before the menu opens; the high score script is reached by method
        // name through SendMessage.
        gameControllerTA.ResetCombo();
		gameControllerTA.menuManager.ShowMenu(gameControllerTA.menus.highScoreMenu);
		gameControllerTA.scripts.highScoreScript.SendMessage("FinishHolderInHighScoreMenu");
	}


    // Play object animation, play bingo animation
    // change the object translated word to checked word in panel List
    // if find word is correct and fill Combo
	void FindHiddenObjects()
	{
		// Click handling and ComboByTime run only while the stored game number at index 3 is 1.
		if (GeneralSettings.world2GameNumberInLevel[3] == 1)
		{
            // If left mouse button was pressed in Touch
			if (Input.GetMouseButtonDown(0))
			{
                // Use Raycast from Camera position to Mouse position
				clickedOn = gameControllerTA.RaycastFunct2D(Input.mousePosition);
                // Use Raycast for second time
                string result = gameControllerTA.RaycastFunct2D(Input.mousePosition);
                // When player clicked on object ClickedOn is the same as result
                if (clickedOn.Equals(result))
                {
                    // If player missed object
                    if (result.Equals("Background"))
                    {
                        // Two matching raycasts that both report "Background" are counted as a
                        // wrong answer.
                        gameControllerTA.WrongAnswer();
                    }
                    else
                    {
                        // "Buttons" returns early and skips this frame's ComboByTime. Any other
                        // hit is treated as a found object, whose GameObject and "AnimationHolder"
                        // child must exist for the Find calls not to throw.
                        if (result.Equals("Buttons"))
                            return;

                        // Play object animation 
                        GameObject.Find(result+"/AnimationHolder").animation.Play();

                        // Call SetBingo function
                        SetBingo(result);

                        // Disable collider on found object                  
                        GameObject.Find(result).collider2D.enabled = false;
                        // Count found objects
                        gameControllerTA.numberOfHiddenObjects++;
                        // Count points
                        gameControllerTA.AddScore(pointsPerObject);
                        
                        // Key is english word of found object
                        key = GameObject.Find(result).GetComponent<HiddenObject>().hiddenObjectName;
                        // Value is translated word
                        value = GameObject.Find(result).GetComponent<HiddenObject>().translatedWord;
                        // Change translated word in panel menu to word that means check for correct answer
                        gameControllerTA.ChangeObjectInList(key, value);
                        // Count combo that is shown in "how many sequentially correct answers"
                        gameControllerTA.FillCombo();
                        // Reset Wrong Answers if 5, then hint appears
                        gameControllerTA.ResetWrongAnswers();
                        // Set is HintEnabled to false
                        gameControllerTA.DisableHint();	
                        
                    }

                } // if clickedOn.Equals(result)
                
			} //if (Input.GetMouseButtonDown(0))
            
			// Called on every frame of the round, whether or not a click happened.
			gameControllerTA.ComboByTime();
		}

	}

    // Set bingo animation position to found object position
    // Set bingo multiplier
    void SetBingo(string result)
    {
        // A plain Play would not restart a running state, so a bingo that is still playing is
        // first replayed from normalized time 0.
        stateInfo = gameControllerTA.bingos.bingoAnimator.GetCurrentAnimatorStateInfo(0);
        if (stateInfo.nameHash == gameControllerTA.bingos.bingoStateHash)
            gameControllerTA.bingos.bingoAnimator.Play(gameControllerTA.bingos.bingoStateHash, -1, 0f);

        gameControllerTA.bingos.bingoAnimator.Play(gameControllerTA.bingos.bingoStateHash);
        gameControllerTA.bingos.bingo.transform.position = GameObject.Find(result).transform.position;

        // The first true flag from 2x to 6x sets the text; with combo2x false and combo4x true it
        // shows "X4", and with none set it shows "X1".
        if (gameControllerTA.combos.combo2x)
            gameControllerTA.bingos.bingoMultiplierText.text = "X2";
        else if (gameControllerTA.combos.combo3x)
            gameControllerTA.bingos.bingoMultiplierText.text = "X3";
        else if (gameControllerTA.combos.combo4x)
            gameControllerTA.bingos.bingoMultiplierText.text = "X4";
        else if (gameControllerTA.combos.combo5x)
            gameControllerTA.bingos.bingoMultiplierText.text = "X5";
        else if (gameControllerTA.combos.combo6x)
            gameControllerTA.bingos.bingoMultiplierText.text = "X6";
        else
            gameControllerTA.bingos.bingoMultiplierText.text = "X1";
    }

} // class
