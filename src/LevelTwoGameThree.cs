using UnityEngine;
using System.Collections.Generic;
using System;

/// <summary>
/// Game three of level two: all 8 objects are in play and finding all 8 advances to the next game.
/// </summary>
public class LevelTwoGameThree : MonoBehaviour
{

    //Reference to GameController
    public GameControllerLevelTwo gameController;

    //All hidden objects in this game
    public GameObject[] hiddenObjectsInThisGame;

    //This is list that stores dictionary keys
    List<string> keys;

    //Some strings that we use to do certain things in this game
    string clickedOn;
    string key;
    string value;
    /// <summary>
    /// test is left unset here and is never read in this class.
    /// </summary>
    string test;

    //This is points for finding one hidden object
    int pointsPerObject;

    //This is info about animation used in game
    AnimatorStateInfo stateInfo;

    //In start set this strings to be empty
    void Start()
    {
        clickedOn = key = value = string.Empty;

        //Set 'Points per object'
        pointsPerObject = 10000;



        //--------------------------------------------------

        //Place all words in hidden objects (translate hidden objects to other languages)
        hiddenObjectsInThisGame[0].GetComponent<HiddenObject>().translatedWord = LanguageManager.honey;
        // Index order must match the inspector array; a mismatch shows the wrong word for an
        // object.
        hiddenObjectsInThisGame[1].GetComponent<HiddenObject>().translatedWord = LanguageManager.hamburger;
        hiddenObjectsInThisGame[2].GetComponent<HiddenObject>().translatedWord = LanguageManager.glass;
        hiddenObjectsInThisGame[3].GetComponent<HiddenObject>().translatedWord = LanguageManager.fish;
        hiddenObjectsInThisGame[4].GetComponent<HiddenObject>().translatedWord = LanguageManager.donut;
        hiddenObjectsInThisGame[5].GetComponent<HiddenObject>().translatedWord = LanguageManager.croissant;
        hiddenObjectsInThisGame[6].GetComponent<HiddenObject>().translatedWord = LanguageManager.cheese;
        hiddenObjectsInThisGame[7].GetComponent<HiddenObject>().translatedWord = LanguageManager.cake;
        //--------------------------------------------------

        Invoke("StartGame", gameController.startGameTime);
    }

    //Starting the game
    void StartGame()
    {
        // Only runs the setup when the saved level two game index is 3.
        if (GeneralSettings.gameNumberInLevel[1] == 3)
        {
            Variables.startGame = true;

            for (int i = 0; i < hiddenObjectsInThisGame.Length; i++)
            {
                // Colliders start disabled; the controller enables only those tied to the shown
                // words.
                hiddenObjectsInThisGame[i].collider2D.enabled = false;
            }

            //Create object list
            gameController.hiddenObjectsDictionary = new Dictionary<string, string>(hiddenObjectsInThisGame.Length);

            for (int i = 0; i < hiddenObjectsInThisGame.Length; i++)
            {
                // Add throws on duplicate hiddenObjectName values, so names must be unique.
                gameController.hiddenObjectsDictionary.Add(hiddenObjectsInThisGame[i].GetComponent<HiddenObject>().hiddenObjectName, hiddenObjectsInThisGame[i].GetComponent<HiddenObject>().translatedWord);
            }

            //Shuffle dictionary
            gameController.hiddenObjectsDictionary = Randomness.ShuffleStringsDictionary(gameController.hiddenObjectsDictionary);

            // No trimming here, so the whole shuffled set is in play and the win count must equal
            // the array length.
            keys = new List<string>(gameController.hiddenObjectsDictionary.Keys);


            //Set the visible object texts
            gameController.items.item1text.text = gameController.hiddenObjectsDictionary[keys[0]];
            // Needs at least four entries or keys[3] throws.
            gameController.items.item2text.text = gameController.hiddenObjectsDictionary[keys[1]];
            gameController.items.item3text.text = gameController.hiddenObjectsDictionary[keys[2]];
            gameController.items.item4text.text = gameController.hiddenObjectsDictionary[keys[3]];

            //Enable collider on buttons
            for (int i = 0; i < 4; i++)
            {
                // Called once per visible word slot.
                gameController.EnableCollider();
            }


        }
    }

    void Update()
    {
        if (Variables.startGame)
        {
            //Check which hidden object player has clicked
            FindHiddenObjects();

            //Win the game after all hidden objects are found
            Win();

            //Pause game after 5 wrong answers
            gameController.PauseGameOnFiveWrongAnswers();
        }
    }

    //Win the game after all hidden objects are found
    void Win()
    {
        if (GeneralSettings.gameNumberInLevel[1] == 3)
        {
            // Must equal the number of objects in the array, 8, or the round never ends.
            if (gameController.numberOfHiddenObjects == 8)
            {
                // Cleared first so the rewards below are added only once.
                Variables.startGame = false;

                Invoke("CallFinishLevelHolder", 1.1f);

                // Advances the saved index so the next load runs game four.
                GeneralSettings.gameNumberInLevel[1]++;

                GeneralSettings.coins += GeneralSettings.coinsAddedOnEndOfLevel;

                GeneralSettings.points[1] += gameController.pointsSum;

                // Progress, coins and points are written and flushed together.
                PlayerPrefs.SetInt("levelTwoGameNumber", GeneralSettings.gameNumberInLevel[1]);
                PlayerPrefs.SetInt("coins", GeneralSettings.coins);
                PlayerPrefs.SetInt("pointsInLevelTwo", GeneralSettings.points[1]);
                PlayerPrefs.Save();
            }
        }
    }

    //Change menu when win the game
    void CallFinishLevelHolder()
    {
        //Reset combo on end of game
        gameController.ResetCombo();

        //Open High Score Menu
        gameController.menuManager.ShowMenu(gameController.menus.highScoreMenu);

        //Run 'FinishHolderInHighScoreMenu' so holder is finished and
        //all necessary functions are called
        gameController.scripts.highScoreScript.SendMessage("FinishHolderInHighScoreMenu");
    }

    //Check which hidden object player has clicked
    void FindHiddenObjects()
    {
        if (GeneralSettings.gameNumberInLevel[1] == 3)
        {
            //Check which hidden object player has clicked
            if (Input.GetMouseButtonDown(0))
            {
                clickedOn = gameController.RaycastFunct2D(Input.mousePosition);
                // Two raycasts at the same position in one frame; the check below only fails if
                // they differ.
                string result = gameController.RaycastFunct2D(Input.mousePosition);

                if (clickedOn.Equals(result))
                {
                    //If you didn't touched anything
                    if (result.Equals("Background"))
                    {
                        // A miss counts toward the five errors that pause the game.
                        gameController.WrongAnswer();
                    }
                    else
                    {
                        //Do nothing if it is a button in game
                        if (result.Equals("Buttons") || result.Equals("BuyCoins"))
                        {
                            //Do nothing
                            return;
                        }

                        //If you found the hidden object
                        GameObject.Find(result + "/AnimationHolder").animation.Play();

                        //Set bingo
                        SetBingo(result);

                        // Disabling the collider prevents counting the same object twice.
                        GameObject.Find(result).collider2D.enabled = false;
                        gameController.numberOfHiddenObjects++;

                        //Add score
                        gameController.AddScore(pointsPerObject);

                        //Change words
                        key = GameObject.Find(result).GetComponent<HiddenObject>().hiddenObjectName;
                        // Read before ChangeObjectInList so the controller can swap in the next
                        // word.
                        value = GameObject.Find(result).GetComponent<HiddenObject>().translatedWord;

                        //Change object in list
                        gameController.ChangeObjectInList(key, value);

                        //Fill combo
                        gameController.FillCombo();

                        // A correct find clears the wrong answer streak.
                        gameController.ResetWrongAnswers();

                        gameController.DisableHint();
                    }
                }
            }

            // Runs every frame of this game so the combo can decay over time.
            gameController.ComboByTime();
        }
    }

    //Set the correct bingo
    void SetBingo(string result)
    {
        stateInfo = gameController.bingos.bingoAnimator.GetCurrentAnimatorStateInfo(0);

        //If animation is done replay it
        if (stateInfo.nameHash == gameController.bingos.bingoStateHash)
        {
            // Restarts the bingo from time 0 if it is already playing, so repeated finds show
            // again.
            gameController.bingos.bingoAnimator.Play(gameController.bingos.bingoStateHash, -1, 0f);
        }

        gameController.bingos.bingoAnimator.Play(gameController.bingos.bingoStateHash);
        gameController.bingos.bingo.transform.position = GameObject.Find(result).transform.position;

        // The first true combo flag wins; none set shows X1.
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
