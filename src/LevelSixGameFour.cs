/*
 * Runs one hidden-object game of a level, active only while
 * GeneralSettings.world2GameNumberInLevel[0] equals 4. Start labels ten scene objects with
 * localized words by array index and defers StartGame by the controller's startGameTime; StartGame
 * builds the controller's shuffled name-to-word dictionary and shows four words from it. Each
 * frame, while the shared Variables.startGame flag is set, Update handles clicks, checks for a win
 * and lets the controller pause after wrong answers. Finding all ten advances the saved game
 * number to 5, adds coins and points, persists them, and opens the high score menu 1.1 seconds
 * later.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using UnityEngine.UI;

public class LevelSixGameFour : MonoBehaviour {

    /// <summary>
    /// Controller shared with the level's other games; it owns the dictionary, found count, score
    /// and combo state.
    /// </summary>
    public GameControllerLevelSix gameController;
    /// <summary>
    /// Start writes indices 0 to 9, so this array needs ten entries in that order, each with a
    /// HiddenObject component.
    /// </summary>
    public GameObject[] hiddenObjectsInThisGame;
    private List<string> keys;
    private string clickedOn;
    private string key;
    private string value;
    private string test;
    private int pointsPerObject;
    private AnimatorStateInfo stateInfo;
    
    private void Start () {
        clickedOn = key = value = string.Empty;
        // Points per find, passed to AddScore.
        pointsPerObject = 10000;

        hiddenObjectsInThisGame[0].GetComponent<HiddenObject>().translatedWord = LanguageManager.note;
        hiddenObjectsInThisGame[1].GetComponent<HiddenObject>().translatedWord = LanguageManager.nailPolish;
        hiddenObjectsInThisGame[2].GetComponent<HiddenObject>().translatedWord = LanguageManager.mushroom;
        hiddenObjectsInThisGame[3].GetComponent<HiddenObject>().translatedWord = LanguageManager.mug;
        hiddenObjectsInThisGame[4].GetComponent<HiddenObject>().translatedWord = LanguageManager.carmine;
        hiddenObjectsInThisGame[5].GetComponent<HiddenObject>().translatedWord = LanguageManager.lime;
        hiddenObjectsInThisGame[6].GetComponent<HiddenObject>().translatedWord = LanguageManager.leaf;
        hiddenObjectsInThisGame[7].GetComponent<HiddenObject>().translatedWord = LanguageManager.kettle;
        hiddenObjectsInThisGame[8].GetComponent<HiddenObject>().translatedWord = LanguageManager.heart;
        hiddenObjectsInThisGame[9].GetComponent<HiddenObject>().translatedWord = LanguageManager.ok;

        // Deferred by name, so StartGame always sees the words assigned above.
        Invoke ("StartGame", gameController.startGameTime);
	}

    private void StartGame()
    {

        // Only game 4 is set up here; other saved numbers leave the script idle.
        if(GeneralSettings.world2GameNumberInLevel[0] == 4)
        {
            Variables.startGame = true;


            for (int i = 0; i < hiddenObjectsInThisGame.Length; i++)
            {
                hiddenObjectsInThisGame[i].collider2D.enabled = false;

            }

            // A repeated hiddenObjectName would make Dictionary.Add throw, so names must be
            // distinct.
            gameController.hiddenObjectsDictionary = new Dictionary<string, string>(hiddenObjectsInThisGame.Length);

            for (int i = 0; i < hiddenObjectsInThisGame.Length; i++)
            {

                gameController.hiddenObjectsDictionary.Add(hiddenObjectsInThisGame[i].GetComponent<HiddenObject>().hiddenObjectName, hiddenObjectsInThisGame[i].GetComponent<HiddenObject>().translatedWord);

            }
            // The shuffle decides which four entries keys[0] to keys[3] put on the labels first.
            gameController.hiddenObjectsDictionary = Randomness.ShuffleStringsDictionary(gameController.hiddenObjectsDictionary);
            keys = new List<string>(gameController.hiddenObjectsDictionary.Keys);

            gameController.items.item1text.text = gameController.hiddenObjectsDictionary[keys[0]];
            gameController.items.item2text.text = gameController.hiddenObjectsDictionary[keys[1]];
            gameController.items.item3text.text = gameController.hiddenObjectsDictionary[keys[2]];
            gameController.items.item4text.text = gameController.hiddenObjectsDictionary[keys[3]];

            for (int i = 0; i < 4; i++)
            {
                // Four calls, matching the four labels.
                gameController.EnableCollider();
            }
        }
    }

    private void Update () {
        
		if(Variables.startGame)
        {
            FindHiddenObjects();
            // Checked after the click handling, so the tenth find ends the game on the same frame.
            Win();
            gameController.PauseGameOnFiveWrongAnswers();
        }
	}

    private void Win()
    {
        // 10 equals the number of objects labelled in Start; clearing startGame right after stops
        // repeat rewards.
        if (GeneralSettings.world2GameNumberInLevel[0] == 4 && gameController.numberOfHiddenObjects == 10)
        {
            Variables.startGame = false;
            Invoke("CallFinishLevelHolder", 1.1f);


            // Moving the saved number to 5 turns off this script's equals-4 checks from then on.
            GeneralSettings.world2GameNumberInLevel[0]++;

            GeneralSettings.coins = GeneralSettings.coins + GeneralSettings.coinsAddedOnEndOfLevel;
            // Example: 30000 stored plus 100000 earned saves 130000 in world2Points[0].
            GeneralSettings.world2Points[0] = GeneralSettings.world2Points[0] + gameController.pointsSum;

            // Stored under fixed PlayerPrefs keys and written to disk by Save.
            PlayerPrefs.SetInt("levelSixGameNumber", GeneralSettings.world2GameNumberInLevel[0]);
            PlayerPrefs.SetInt("coins", GeneralSettings.coins);
            PlayerPrefs.SetInt("pointsInLevelSix", GeneralSettings.world2Points[0]);
            PlayerPrefs.Save();


        }
    }


    private void CallFinishLevelHolder()

    {
        gameController.ResetCombo();
        gameController.menuManager.ShowMenu(gameController.menus.highScoreMenu);
        // Reaches the holder method through SendMessage by its name.
        gameController.scripts.highScoreScript.SendMessage("FinishHolderInHighScoreMenu");
    }

    private void FindHiddenObjects()
    {
        if(GeneralSettings.world2GameNumberInLevel[0] == 4)
        {
            // Fires only on the frame the left button goes down.
            if(Input.GetMouseButtonDown(0))
            {
                clickedOn = gameController.RaycastFunct2D(Input.mousePosition);
                // The two raycasts at one position must agree; Background counts as a wrong
                // answer, while Buttons returns and skips ComboByTime that frame.
                string result = gameController.RaycastFunct2D(Input.mousePosition);

                if(clickedOn.Equals(result))
                {
                    if(result.Equals("Background")) //Wrong Answear
                    {
                        gameController.WrongAnswer();
                    }
                    else if(result.Equals("Buttons")) //Buttons
                    {
                        return;
                    }
                    else
                    {
                        // Other results are used as an object's scene name; GameObject.Find needs
                        // an active object with that name, an AnimationHolder child and a
                        // HiddenObject component. Its collider is then disabled so it cannot be
                        // scored twice.
                        GameObject.Find(result + "/AnimationHolder").animation.Play();
                        SetBingo(result);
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

            // Runs every frame of this game except after the Buttons return.
            gameController.ComboByTime();
           
        }
    }

    private void SetBingo(string result)
    {
        
        stateInfo = gameController.bingos.bingoAnimator.GetCurrentAnimatorStateInfo(0);

        // An already playing bingo state is rewound to time 0 so each find shows it from the
        // start.
        if(stateInfo.nameHash == gameController.bingos.bingoStateHash)
        {
            gameController.bingos.bingoAnimator.Play(gameController.bingos.bingoStateHash, -1, 0f);
        }
               
        gameController.bingos.bingoAnimator.Play(gameController.bingos.bingoStateHash);

        gameController.bingos.bingo.transform.position = GameObject.Find(result).transform.position;     
                
        // The first true flag from 2x upward picks the text; none true gives "X1".
        if(gameController.combos.combo2x)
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
