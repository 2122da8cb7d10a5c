using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Game one of world 2 level eight: four hidden objects; finding all four moves on to game two.
/// </summary>
public class LevelEightGameOne : MonoBehaviour {

    public GameControllerLevelEight gameController;
    public GameObject[] hiddenObjectsInThisGame;
	private List<string> keys;
	string clickedOn;
	string key, value, test;
	int pointsPerObject;
	AnimatorStateInfo stateInfo; 
	
	void Start() {

		clickedOn = key = value = string.Empty;
		pointsPerObject = 10000;
	
		hiddenObjectsInThisGame[0].GetComponent<HiddenObject>().translatedWord = LanguageManager.candles;
        hiddenObjectsInThisGame[1].GetComponent<HiddenObject>().translatedWord = LanguageManager.cameraHO;
        hiddenObjectsInThisGame[2].GetComponent<HiddenObject>().translatedWord = LanguageManager.cake;
        hiddenObjectsInThisGame[3].GetComponent<HiddenObject>().translatedWord = LanguageManager.bread;

		// Update is idle until StartGame runs after the start delay.
		Invoke("StartGame", gameController.startGameTime);
	}
	
	
	void StartGame()
	{
		// Runs only when slot 4 of world2GameNumberInLevel is 1.
		if (GeneralSettings.world2GameNumberInLevel[4] == 1)
		{
			Variables.startGame = true;
			for (int i = 0; i < hiddenObjectsInThisGame.Length; i++)
                hiddenObjectsInThisGame[i].collider2D.enabled = false;
			
			// Duplicate hiddenObjectName values make Add throw.
			gameController.hiddenObjectsDictionary = new Dictionary<string, string>(hiddenObjectsInThisGame.Length);
			
			for (int j = 0; j < hiddenObjectsInThisGame.Length; j++)
                gameController.hiddenObjectsDictionary.Add(hiddenObjectsInThisGame[j].GetComponent<HiddenObject>().hiddenObjectName, hiddenObjectsInThisGame[j].GetComponent<HiddenObject>().translatedWord);
			
			gameController.hiddenObjectsDictionary = Randomness.ShuffleStringsDictionary(gameController.hiddenObjectsDictionary);
			
			keys = new List<string>(gameController.hiddenObjectsDictionary.Keys);
			// With exactly four objects, all of them are listed at once.
			gameController.items.item1text.text = gameController.hiddenObjectsDictionary[keys[0]];
			gameController.items.item2text.text = gameController.hiddenObjectsDictionary[keys[1]];
			gameController.items.item3text.text = gameController.hiddenObjectsDictionary[keys[2]];
			gameController.items.item4text.text = gameController.hiddenObjectsDictionary[keys[3]];

			for (int i = 0; i < 4; ++i)
				gameController.EnableCollider();
		}
	}
	



	void Update()
	{
		if (Variables.startGame)
		{
			FindHiddenObjects();
            Win();
            gameController.PauseGameOnFiveWrongAnswers();
		}
	}
	
	
	void Win()
	{
        if (GeneralSettings.world2GameNumberInLevel[4] == 1)
		{
			// 4 matches the object count, so every object must be found.
			if (gameController.numberOfHiddenObjects == 4)
			{
				Variables.startGame = false;
                // The delay lets the last animation play before the high-score menu.
                Invoke("CallFinishLevelHolder", 1.1f);
                // Moving to 2 passes control to the next game and stops this check repeating.
                GeneralSettings.world2GameNumberInLevel[4]++;
				GeneralSettings.coins += GeneralSettings.coinsAddedOnEndOfLevel;
				GeneralSettings.world2Points[4] += gameController.pointsSum;
				// Progress is saved so the next launch starts at game two.
				PlayerPrefs.SetInt("levelEightGameNumber", GeneralSettings.world2GameNumberInLevel[4]);
				PlayerPrefs.SetInt("coins", GeneralSettings.coins);
                PlayerPrefs.SetInt("pointsInLevelEight", GeneralSettings.world2Points[4]);

				PlayerPrefs.Save();
			}
		}

	}


    void CallFinishLevelHolder()
    {
        gameController.ResetCombo();
        gameController.menuManager.ShowMenu(gameController.menus.highScoreMenu);
        gameController.scripts.highScoreScript.SendMessage("FinishHolderInHighScoreMenu");
    }

	
    // Play object animation, play bingo animation
    // change the object translated word to checked word in panel List
    // if find word is correct and fill Combo
	void FindHiddenObjects()
	{
		// Taps count only while game one is active in slot 4.
		if (GeneralSettings.world2GameNumberInLevel[4] == 1)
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
                        gameController.WrongAnswer();
                    }
                    else
                    {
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
            
			gameController.ComboByTime();
		}

	}

    // Set bingo animation position to found object position
    // Set bingo multiplier
    void SetBingo(string result)
    {
        stateInfo = gameController.bingos.bingoAnimator.GetCurrentAnimatorStateInfo(0);
        // Restarts bingo from time 0 if it is already playing.
        if (stateInfo.nameHash == gameController.bingos.bingoStateHash)
            gameController.bingos.bingoAnimator.Play(gameController.bingos.bingoStateHash, -1, 0f);

        gameController.bingos.bingoAnimator.Play(gameController.bingos.bingoStateHash);
        gameController.bingos.bingo.transform.position = GameObject.Find(result).transform.position;

        // The first true flag sets the text; X1 when none is set.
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
