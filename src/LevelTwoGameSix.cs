/*
 * Runs the sixth hidden-object game of level two: Start gives 27 scene objects their words and,
 * after the controller's start delay, StartGame builds a shuffled name-to-word dictionary on the
 * shared GameControllerLevelTwo and trims it to 12 entries. Update then handles clicks through
 * FindHiddenObjects, which scores each find and shows the bingo popup through SetBingo. Win ends
 * the round once 12 objects are found, saves progress to PlayerPrefs and opens the high score menu
 * after a short delay. Each step first checks that game number 6 is active, because the start flag
 * and the controller are shared with the other level-two game scripts.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using System.Linq;

public class LevelTwoGameSix : MonoBehaviour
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
    string test;

    //This is points for finding one hidden object
    int pointsPerObject;

    //This is info about animation used in game
    AnimatorStateInfo stateInfo;

    //In start set this strings to be empty
    void Start()
    {
        // key and value are overwritten on every find and clickedOn on every click, so these empty
        // strings only matter before the first click.
        clickedOn = key = value = string.Empty;

        //Set 'Points per object'
        pointsPerObject = 10000;



        //--------------------------------------------------

        //Place all words in hidden objects (translate hidden objects to other languages)
        hiddenObjectsInThisGame[0].GetComponent<HiddenObject>().translatedWord = LanguageManager.ant;
        hiddenObjectsInThisGame[1].GetComponent<HiddenObject>().translatedWord = LanguageManager.bread;
        hiddenObjectsInThisGame[2].GetComponent<HiddenObject>().translatedWord = LanguageManager.bacon;
        hiddenObjectsInThisGame[3].GetComponent<HiddenObject>().translatedWord = LanguageManager.bananaPeel;
        hiddenObjectsInThisGame[4].GetComponent<HiddenObject>().translatedWord = LanguageManager.cake;
        hiddenObjectsInThisGame[5].GetComponent<HiddenObject>().translatedWord = LanguageManager.cheese;
        hiddenObjectsInThisGame[6].GetComponent<HiddenObject>().translatedWord = LanguageManager.clothesHanger;

        hiddenObjectsInThisGame[7].GetComponent<HiddenObject>().translatedWord = LanguageManager.coffee;
        hiddenObjectsInThisGame[8].GetComponent<HiddenObject>().translatedWord = LanguageManager.croissant;
        hiddenObjectsInThisGame[9].GetComponent<HiddenObject>().translatedWord = LanguageManager.donut;
        hiddenObjectsInThisGame[10].GetComponent<HiddenObject>().translatedWord = LanguageManager.fish;
        hiddenObjectsInThisGame[11].GetComponent<HiddenObject>().translatedWord = LanguageManager.glass;        
        hiddenObjectsInThisGame[12].GetComponent<HiddenObject>().translatedWord = LanguageManager.hamburger;

        hiddenObjectsInThisGame[13].GetComponent<HiddenObject>().translatedWord = LanguageManager.honey;
        hiddenObjectsInThisGame[14].GetComponent<HiddenObject>().translatedWord = LanguageManager.iceCream;
        hiddenObjectsInThisGame[15].GetComponent<HiddenObject>().translatedWord = LanguageManager.coffeeMachine;
        hiddenObjectsInThisGame[16].GetComponent<HiddenObject>().translatedWord = LanguageManager.teapot;
        hiddenObjectsInThisGame[17].GetComponent<HiddenObject>().translatedWord = LanguageManager.knife;
        hiddenObjectsInThisGame[18].GetComponent<HiddenObject>().translatedWord = LanguageManager.corn;
        hiddenObjectsInThisGame[19].GetComponent<HiddenObject>().translatedWord = LanguageManager.ladybug;

        hiddenObjectsInThisGame[20].GetComponent<HiddenObject>().translatedWord = LanguageManager.muffin;
        hiddenObjectsInThisGame[21].GetComponent<HiddenObject>().translatedWord = LanguageManager.mushroom;
        hiddenObjectsInThisGame[22].GetComponent<HiddenObject>().translatedWord = LanguageManager.olives;
        hiddenObjectsInThisGame[23].GetComponent<HiddenObject>().translatedWord = LanguageManager.pans;
        hiddenObjectsInThisGame[24].GetComponent<HiddenObject>().translatedWord = LanguageManager.paw;
        hiddenObjectsInThisGame[25].GetComponent<HiddenObject>().translatedWord = LanguageManager.yellowPepper;
        // The array needs at least 27 entries, indices 0 to 26, and each index is tied to one
        // word, so reordering the array in the scene changes which word an object carries.
        hiddenObjectsInThisGame[26].GetComponent<HiddenObject>().translatedWord = LanguageManager.pi;
        //--------------------------------------------------

        Invoke("StartGame", gameController.startGameTime);
    }

    //Starting the game
    void StartGame()
    {
        // Every level-two game script schedules StartGame, so this check lets only the script for
        // game 6 set up the round.
        if (GeneralSettings.gameNumberInLevel[1] == 6)
        {
            Variables.startGame = true;

            for (int i = 0; i < hiddenObjectsInThisGame.Length; i++)
            {
                // Every hidden-object collider is switched off here, and a found object's collider
                // is switched off again in FindHiddenObjects so it cannot be counted twice.
                hiddenObjectsInThisGame[i].collider2D.enabled = false;
            }

            //Create object list
            gameController.hiddenObjectsDictionary = new Dictionary<string, string>(hiddenObjectsInThisGame.Length);

            for (int i = 0; i < hiddenObjectsInThisGame.Length; i++)
            {
                // hiddenObjectName is the key, so two objects with the same name make Add throw
                // and stop setup.
                gameController.hiddenObjectsDictionary.Add(hiddenObjectsInThisGame[i].GetComponent<HiddenObject>().hiddenObjectName, hiddenObjectsInThisGame[i].GetComponent<HiddenObject>().translatedWord);
            }

            //Shuffle dictionary
            gameController.hiddenObjectsDictionary = Randomness.ShuffleStringsDictionary(gameController.hiddenObjectsDictionary);

            keys = new List<string>(gameController.hiddenObjectsDictionary.Keys);

            // Keeps only the first 12 shuffled keys: with 27 objects, i runs from 26 down to 12
            // and removes 15 entries, leaving indices 0 to 11.
            for (int i = keys.Count - 1; i >= 12; i--)
            {
                keys.RemoveAt(i);
            }

            // The leftover keys are copied into a list before removal, because removing from a
            // dictionary while enumerating its Keys would throw.
            List<string> otherKeys = gameController.hiddenObjectsDictionary.Keys.Except(keys).ToList();

            foreach (string key in otherKeys)
            {
                gameController.hiddenObjectsDictionary.Remove(key);
            }

            //Set the visible object texts
            gameController.items.item1text.text = gameController.hiddenObjectsDictionary[keys[0]];
            // Only the first four of the 12 remaining words are put on the item texts at the
            // start.
            gameController.items.item2text.text = gameController.hiddenObjectsDictionary[keys[1]];
            gameController.items.item3text.text = gameController.hiddenObjectsDictionary[keys[2]];
            gameController.items.item4text.text = gameController.hiddenObjectsDictionary[keys[3]];

            //Enable collider on buttons
            for (int i = 0; i < 4; i++)
            {
                // One call for each of the four item texts.
                gameController.EnableCollider();
            }
        }
    }

    void Update()
    {
        // Variables.startGame is static and shared by every game script; it is set in StartGame
        // and cleared in Win.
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
        if (GeneralSettings.gameNumberInLevel[1] == 6)
        {
            // 12 matches the size the dictionary was trimmed to, and numberOfHiddenObjects goes up
            // once per find in FindHiddenObjects.
            if (gameController.numberOfHiddenObjects == 12)
            {
                // Clearing the flag stops Update from calling Win again, so coins and points are
                // added only once per round.
                Variables.startGame = false;

                // The menu change waits 1.1 seconds, while the saving below runs at once.
                Invoke("CallFinishLevelHolder", 1.1f);

                // Here the game number stays at 6 rather than being increased, so 6 is the value
                // saved under levelTwoGameNumber.
                GeneralSettings.gameNumberInLevel[1] = 6;

                GeneralSettings.coins += GeneralSettings.coinsAddedOnEndOfLevel;

                // Index 1 of points and gameNumberInLevel is the level-two slot; the round's
                // pointsSum is added to the stored total.
                GeneralSettings.points[1] += gameController.pointsSum;

                PlayerPrefs.SetInt("levelTwoGameNumber", GeneralSettings.gameNumberInLevel[1]);
                PlayerPrefs.SetInt("coins", GeneralSettings.coins);
                PlayerPrefs.SetInt("pointsInLevelTwo", GeneralSettings.points[1]);
                // Save writes the three values to disk at once instead of waiting for the app to
                // quit.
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
        if (GeneralSettings.gameNumberInLevel[1] == 6)
        {
            //Check which hidden object player has clicked
            if (Input.GetMouseButtonDown(0))
            {
                // The same mouse position is raycast twice, and the click is handled only when
                // both names match.
                clickedOn = gameController.RaycastFunct2D(Input.mousePosition);
                string result = gameController.RaycastFunct2D(Input.mousePosition);

                if (clickedOn.Equals(result))
                {
                    //If you didn't touched anything
                    if (result.Equals("Background"))
                    {
                        // A click on the background counts as a wrong answer, which
                        // PauseGameOnFiveWrongAnswers in Update checks.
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

                        // The GameObject is looked up by the name the raycast returned, so the
                        // scene object name must match what RaycastFunct2D reports.
                        GameObject.Find(result).collider2D.enabled = false;
                        // This counter is what Win compares with 12.
                        gameController.numberOfHiddenObjects++;

                        //Add score
                        gameController.AddScore(pointsPerObject);

                        //Change words
                        key = GameObject.Find(result).GetComponent<HiddenObject>().hiddenObjectName;
                        // The name and word read here are passed to ChangeObjectInList to replace
                        // the found entry in the item list.
                        value = GameObject.Find(result).GetComponent<HiddenObject>().translatedWord;

                        //Change object in list
                        gameController.ChangeObjectInList(key, value);

                        //Fill combo
                        gameController.FillCombo();

                        // After a correct find, the wrong-answer tally is reset and the hint is
                        // turned off.
                        gameController.ResetWrongAnswers();

                        gameController.DisableHint();
                    }
                }
            }

            // This runs every frame while game 6 is active, whether or not there was a click.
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
            // If the bingo state is already current, it is restarted from normalized time 0 so a
            // quick second find plays it again from the start.
            gameController.bingos.bingoAnimator.Play(gameController.bingos.bingoStateHash, -1, 0f);
        }

        gameController.bingos.bingoAnimator.Play(gameController.bingos.bingoStateHash);
        // The popup is moved to the found object's world position.
        gameController.bingos.bingo.transform.position = GameObject.Find(result).transform.position;

        // The flags are checked in order from 2x to 6x and the first one set wins; if none is set,
        // X1 is shown.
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
