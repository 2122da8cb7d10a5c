/*
 * Runs one hidden-object round that only acts while GeneralSettings.world2GameNumberInLevel[4]
 * equals 5. Start gives each of twelve objects its localized word and schedules StartGame after
 * gameController.startGameTime seconds. StartGame builds the controller's name-to-word dictionary,
 * shows four words and sets the shared Variables.startGame flag, which lets Update call
 * FindHiddenObjects, Win and the pause check each frame. Each accepted click scores one object and
 * updates the list. Once twelve are found, Win saves progress, coins and points to PlayerPrefs,
 * and CallFinishLevelHolder opens the high score menu 1.1 seconds later.
 */
using UnityEngine;
using System.Collections.Generic;

public class LevelEightGameFive : MonoBehaviour {

	public GameControllerLevelEight gameController;
	public GameObject[] hiddenObjectsInThisGame;
	/// <summary>
	/// Key order of the dictionary as returned by the shuffle; its first four entries choose the
	/// words shown in the item texts.
	/// </summary>
	private List<string> keys;
	string clickedOn;
	string key, value, test;
	/// <summary>
	/// Set to 10000 in Start and passed to AddScore once per found object, so twelve finds pass
	/// 120000 in total; what pointsSum ends at depends on AddScore.
	/// </summary>
	int pointsPerObject;
	/// <summary>
	/// Cached layer-0 state of the bingo animator, read in SetBingo to decide whether the bingo
	/// state must be restarted.
	/// </summary>
	AnimatorStateInfo stateInfo; 
	
	void Start() {

		clickedOn = key = value = string.Empty;
		pointsPerObject = 10000;

        // Words are assigned by array index, so the order of hiddenObjectsInThisGame set in the
        // Inspector must match this list; the array needs at least twelve elements or index 11
        // throws.
        hiddenObjectsInThisGame[0].GetComponent<HiddenObject>().translatedWord = LanguageManager.cellphone;
        hiddenObjectsInThisGame[1].GetComponent<HiddenObject>().translatedWord = LanguageManager.horse;
        hiddenObjectsInThisGame[2].GetComponent<HiddenObject>().translatedWord = LanguageManager.greenGlasses;
        hiddenObjectsInThisGame[3].GetComponent<HiddenObject>().translatedWord = LanguageManager.present;
        hiddenObjectsInThisGame[4].GetComponent<HiddenObject>().translatedWord = LanguageManager.fruitBasket;
        hiddenObjectsInThisGame[5].GetComponent<HiddenObject>().translatedWord = LanguageManager.brancin;
        hiddenObjectsInThisGame[6].GetComponent<HiddenObject>().translatedWord = LanguageManager.eiffelTower;
        hiddenObjectsInThisGame[7].GetComponent<HiddenObject>().translatedWord = LanguageManager.discoball;
        hiddenObjectsInThisGame[8].GetComponent<HiddenObject>().translatedWord = LanguageManager.candles;
        hiddenObjectsInThisGame[9].GetComponent<HiddenObject>().translatedWord = LanguageManager.cameraHO;
        hiddenObjectsInThisGame[10].GetComponent<HiddenObject>().translatedWord = LanguageManager.cake;
        hiddenObjectsInThisGame[11].GetComponent<HiddenObject>().translatedWord = LanguageManager.bread;

		// Invoke finds StartGame by its name string, so renaming the method silently stops the
		// round from starting.
		Invoke("StartGame", gameController.startGameTime);
	}
	
	
	void StartGame()
	{
		// The whole setup is skipped unless game five of this level is the stored current game.
		if (GeneralSettings.world2GameNumberInLevel[4] == 5)
		{
			Variables.startGame = true;
			for (int i = 0; i < hiddenObjectsInThisGame.Length; i++)
                hiddenObjectsInThisGame[i].collider2D.enabled = false;
			
			// Dictionary.Add throws on a repeated key, so every HiddenObject in the array needs a
			// distinct hiddenObjectName.
			gameController.hiddenObjectsDictionary = new Dictionary<string, string>(hiddenObjectsInThisGame.Length);
			
			for (int j = 0; j < hiddenObjectsInThisGame.Length; j++)
                gameController.hiddenObjectsDictionary.Add(hiddenObjectsInThisGame[j].GetComponent<HiddenObject>().hiddenObjectName, hiddenObjectsInThisGame[j].GetComponent<HiddenObject>().translatedWord);
			
			// The returned dictionary replaces the one just built, and the key list taken next
			// follows its order.
			gameController.hiddenObjectsDictionary = Randomness.ShuffleStringsDictionary(gameController.hiddenObjectsDictionary);
			
			keys = new List<string>(gameController.hiddenObjectsDictionary.Keys);
			// Needs at least four entries; with fewer, keys[3] throws.
			gameController.items.item1text.text = gameController.hiddenObjectsDictionary[keys[0]];
			gameController.items.item2text.text = gameController.hiddenObjectsDictionary[keys[1]];
			gameController.items.item3text.text = gameController.hiddenObjectsDictionary[keys[2]];
			gameController.items.item4text.text = gameController.hiddenObjectsDictionary[keys[3]];

			// Every collider was switched off above; EnableCollider is then called four times,
			// once per filled item text.
			for (int i = 0; i < 4; ++i)
				gameController.EnableCollider();
		}
	}
	



	void Update()
	{
		if (Variables.startGame)
		{
			// FindHiddenObjects runs before Win, so a find that brings the count to twelve is seen
			// by Win in the same frame.
			FindHiddenObjects();
            Win();
            gameController.PauseGameOnFiveWrongAnswers();
		}
	}
	
	
	void Win()
	{
		if (GeneralSettings.world2GameNumberInLevel[4] == 5)
		{
			// An equality test is enough here because each find in this script adds exactly one
			// and Win runs right after it.
			if (gameController.numberOfHiddenObjects == 12)
			{
				// Clearing the flag stops Update from calling anything further, and the increment
				// below also makes every gate in this script fail from now on.
				Variables.startGame = false;
                // The high score menu opens after 1.1 seconds; like StartGame,
                // CallFinishLevelHolder is looked up by name.
                Invoke("CallFinishLevelHolder", 1.1f);
                GeneralSettings.world2GameNumberInLevel[4]++;
				GeneralSettings.coins += GeneralSettings.coinsAddedOnEndOfLevel;
				GeneralSettings.world2Points[4] += gameController.pointsSum;
				// Progress, coins and the level's point total are kept under these PlayerPrefs
				// keys; Save writes them out at once rather than on quit.
				PlayerPrefs.SetInt("levelEightGameNumber", GeneralSettings.world2GameNumberInLevel[4]);
				PlayerPrefs.SetInt("coins", GeneralSettings.coins);
                PlayerPrefs.SetInt("pointsInLevelEight", GeneralSettings.world2Points[4]);

				PlayerPrefs.Save();
			}
		}

	}


    void CallFinishLevelHolder()
    {
        // The combo is reset before the menu opens; the high score script is reached through
        // SendMessage, which needs a method named FinishHolderInHighScoreMenu on it.
        gameController.ResetCombo();
        gameController.menuManager.ShowMenu(gameController.menus.highScoreMenu);
        gameController.scripts.highScoreScript.SendMessage("FinishHolderInHighScoreMenu");
    }

	
    // Play object animation, play bingo animation
    // change the object translated word to checked word in panel List
    // if find word is correct and fill Combo
	void FindHiddenObjects()
	{
		if (GeneralSettings.world2GameNumberInLevel[4] == 5)
		{
            // If left mouse button was pressed in Touch
			if (Input.GetMouseButtonDown(0))
			{
                // Use Raycast from Camera position to Mouse position
				clickedOn = gameController.RaycastFunct2D(Input.mousePosition);
                // Use Raycast for second time
                string result = gameController.RaycastFunct2D(Input.mousePosition);
                // When player clicked on object ClickedOn is the same as result
                if (clickedOn.Equals(result))
                {
                    // If player missed object
                    if (result.Equals("Background"))
                    {
                        // A click whose two raycasts both report "Background" counts as a wrong
                        // answer.
                        gameController.WrongAnswer();
                    }
                    else
                    {
                        // A click on the UI buttons returns early, so ComboByTime is also skipped
                        // for that frame. Any other name is treated as a found object, and
                        // GameObject.Find needs that object and its "AnimationHolder" child to
                        // exist, or the lookups below throw a NullReferenceException.
                        if (result.Equals("Buttons"))
                            return;

                        // Play object animation 
                        GameObject.Find(result+"/AnimationHolder").animation.Play();

                        // Call SetBingo function
                        SetBingo(result);

                        // Disable collider on found object                  
                        GameObject.Find(result).collider2D.enabled = false;
                        // Count found objects
                        gameController.numberOfHiddenObjects++;
                        // Count points
                        gameController.AddScore(pointsPerObject);
                        
                        // Key is english word of found object
                        key = GameObject.Find(result).GetComponent<HiddenObject>().hiddenObjectName;
                        // Value is translated word
                        value = GameObject.Find(result).GetComponent<HiddenObject>().translatedWord;
                        // Change translated word in panel menu to word that means check for correct answer
                        gameController.ChangeObjectInList(key, value);
                        // Count combo that is shown in "how many sequentially correct answers"
                        gameController.FillCombo();
                        // Reset Wrong Answers if 5, then hint appears
                        gameController.ResetWrongAnswers();
                        // Set is HintEnabled to false
                        gameController.DisableHint();	
                        
                    }

                } // if clickedOn.Equals(result)
                
			} //if (Input.GetMouseButtonDown(0))
            
			// Called on every frame while this game is current, whether or not a click happened.
			gameController.ComboByTime();
		}

	}

    // Set bingo animation position to found object position
    // Set bingo multiplier
    void SetBingo(string result)
    {
        // A plain Play leaves an already running state where it is, so a bingo that is still
        // playing is first replayed from normalized time 0 and each find shows it from the start.
        stateInfo = gameController.bingos.bingoAnimator.GetCurrentAnimatorStateInfo(0);
        if (stateInfo.nameHash == gameController.bingos.bingoStateHash)
            gameController.bingos.bingoAnimator.Play(gameController.bingos.bingoStateHash, -1, 0f);

        gameController.bingos.bingoAnimator.Play(gameController.bingos.bingoStateHash);
        gameController.bingos.bingo.transform.position = GameObject.Find(result).transform.position;

        // The first true flag wins, checked from 2x up to 6x. For example, with combo2x false and
        // combo3x true the text is "X3", and with no flag set it is "X1".
        if (gameController.combos.combo2x)
            gameController.bingos.bingoMultiplierText.text = "X2";
        else if (gameController.combos.combo3x)          
            gameController.bingos.bingoMultiplierText.text = "X3";
        else if (gameController.combos.combo4x)
            gameController.bingos.bingoMultiplierText.text = "X4";
        else if (gameController.combos.combo5x)
            gameController.bingos.bingoMultiplierText.text = "X5";
        else if (gameController.combos.combo6x)
            gameController.bingos.bingoMultiplierText.text = "X6";
        else
            gameController.bingos.bingoMultiplierText.text = "X1";
    }

} // class
