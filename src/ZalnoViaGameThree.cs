/*
 * Runs the third hidden-object round of this level, and acts only while slot 8 of
 * GeneralSettings.world2GameNumberInLevel is 3. Start assigns localized words to eight scene
 * objects and, after gameController.startGameTime, calls StartGame. StartGame fills and shuffles
 * the shared dictionary on gameController and shows four translations as item labels. While the
 * static Variables.startGame flag is set, Update handles a click, checks for eight finds and lets
 * the controller pause on wrong answers. A finished round advances the saved game number to 4,
 * adds coins and points, and opens the high score menu after 1.1 seconds.
 */
using System.Collections.Generic;
using UnityEngine;

public class ZalnoViaGameThree : MonoBehaviour
{
    // Gamecontroller
    public GameControllerZalnoVia gameController;

    //Hidden objects specific for this game
    public GameObject[] hiddenObjectsInThisGame;

    //Keys as list for getting translated word
    List<string> keys;

    /// <summary>
    /// Result of the first of the two raycasts made per click, compared with the second before
    /// anything happens.
    /// </summary>
    private string clickedOn;
    private string key;
    private string value;
    private string test;

    /// <summary>
    /// Score for each found object, 10000, handed to AddScore.
    /// </summary>
    int pointsPerObject;

    /// <summary>
    /// Bingo animator's base-layer state, read in SetBingo.
    /// </summary>
    AnimatorStateInfo stateInfo;
    // Use this for initialization
    void Start()
    {
        clickedOn = string.Empty;
        pointsPerObject = 10000;

        // Sets translated word from Language Manager file
        hiddenObjectsInThisGame[0].GetComponent<HiddenObject>().translatedWord = LanguageManager.fan;
        // Slots 0 to 7 are set by fixed index, so the array needs at least eight objects.
        hiddenObjectsInThisGame[1].GetComponent<HiddenObject>().translatedWord = LanguageManager.eggplant;
        hiddenObjectsInThisGame[2].GetComponent<HiddenObject>().translatedWord = LanguageManager.donut;
        hiddenObjectsInThisGame[3].GetComponent<HiddenObject>().translatedWord = LanguageManager.cuttingBoard;
        hiddenObjectsInThisGame[4].GetComponent<HiddenObject>().translatedWord = LanguageManager.espresso;
        hiddenObjectsInThisGame[5].GetComponent<HiddenObject>().translatedWord = LanguageManager.clock;
        hiddenObjectsInThisGame[6].GetComponent<HiddenObject>().translatedWord = LanguageManager.chineseCabbage;
        hiddenObjectsInThisGame[7].GetComponent<HiddenObject>().translatedWord = LanguageManager.cheese;

        // StartGame is called through its name string, so the method name and this string must
        // stay in step.
        Invoke("StartGame", gameController.startGameTime);
    }

    void StartGame()
    {
        // Only game number 3 starts this round; other values leave the shared state to the
        // matching script.
        if (GeneralSettings.world2GameNumberInLevel[8] == 3)
        {
            Variables.startGame = true;

            //Disable colliders of objects in this level
            for (int i = 0; i < hiddenObjectsInThisGame.Length; i++)
                hiddenObjectsInThisGame[i].collider2D.enabled = false;

            //Get dictionary with translations
            gameController.hiddenObjectsDictionary = new Dictionary<string, string>(hiddenObjectsInThisGame.Length);
            for (int i = 0; i < hiddenObjectsInThisGame.Length; i++)
            {
                // Capacity equals the array length, and Add throws ArgumentException if two
                // objects share a hiddenObjectName.
                gameController.hiddenObjectsDictionary.Add(hiddenObjectsInThisGame[i].GetComponent<HiddenObject>().hiddenObjectName, hiddenObjectsInThisGame[i].GetComponent<HiddenObject>().translatedWord);

            }
            //Shuffle dictionary
            gameController.hiddenObjectsDictionary = Randomness.ShuffleStringsDictionary(gameController.hiddenObjectsDictionary);

            // Only the first four shuffled keys are written to labels, although eight objects are
            // registered.
            keys = new List<string>(gameController.hiddenObjectsDictionary.Keys);

            //Apply translation
            gameController.items.item1text.text = gameController.hiddenObjectsDictionary[keys[0]];
            gameController.items.item2text.text = gameController.hiddenObjectsDictionary[keys[1]];
            gameController.items.item3text.text = gameController.hiddenObjectsDictionary[keys[2]];
            gameController.items.item4text.text = gameController.hiddenObjectsDictionary[keys[3]];

            //Enable all items
            for (int i = 0; i < 4; i++)
                gameController.EnableCollider();
        }
    }

    // Update is called once per frame
    void Update()
    {
        //Game started, find hidden objects
        if (Variables.startGame)
        {
            FindHiddenObjects();
            // Runs right after click handling, so the eighth find is noticed in the same frame.
            Win();
            gameController.PauseGameOnFiveWrongAnswers();
        }
    }

    //Check if all objects were clicked
    void Win()
    {
        // Checked each frame; numberOfHiddenObjects must reach 8 while the game number is still 3.
        if (GeneralSettings.world2GameNumberInLevel[8] == 3 && gameController.numberOfHiddenObjects == 8)
        {
            Variables.startGame = false;
            //Sets finish level holder after success
            Invoke("CallFinishLevelHolder", 1.1f);
            // 3 becomes 4 here, so this script's guards stop matching once Win has run.
            GeneralSettings.world2GameNumberInLevel[8]++;
            GeneralSettings.coins += GeneralSettings.coinsAddedOnEndOfLevel;

            // Add latest (current level) count of points
            GeneralSettings.world2Points[8] += gameController.pointsSum;

            //Save player settings
            PlayerPrefs.SetInt("zalnoViaGameNumber", GeneralSettings.world2GameNumberInLevel[8]);
            PlayerPrefs.SetInt("coins", GeneralSettings.coins);

            // Save points
            PlayerPrefs.SetInt("pointsInZalnoVia", GeneralSettings.world2Points[8]);

            // Forces the three PlayerPrefs values to disk now.
            PlayerPrefs.Save();
        }
    }

    // Call holder after success
    void CallFinishLevelHolder()
    {
        // Reset combo images and text after combo is finished
        gameController.ResetCombo();

        // Shown only after the 1.1 second Invoke delay set in Win.
        gameController.menuManager.ShowMenu(gameController.menus.highScoreMenu);

        gameController.scripts.highScoreScript.SendMessage("FinishHolderInHighScoreMenu");
    }

    //Find hiddenobjects
    void FindHiddenObjects()
    {
        if (GeneralSettings.world2GameNumberInLevel[8] == 3)
        {
            if (Input.GetMouseButtonDown(0))
            {
                clickedOn = gameController.RaycastFunct2D(Input.mousePosition);

                string result = gameController.RaycastFunct2D(Input.mousePosition);

                // Both raycasts read the same mouse position; if they return different names, the
                // click is ignored.
                if (clickedOn.Equals(result))
                {
                    // Background is a wrong answer. Buttons ends the method early, skipping
                    // ComboByTime for that frame. Every other name is treated as a hidden object.
                    if (result.Equals("Background"))
                    {
                        gameController.WrongAnswer();
                    }
                    else if (result.Equals("Buttons"))
                        return;
                    else
                    {
                        // Throws NullReferenceException if no active object with that name and an
                        // AnimationHolder child exists.
                        GameObject.Find(result + "/AnimationHolder").animation.Play();
                        SetBingo(result);
                        GameObject.Find(result).collider2D.enabled = false;

                        // 1 more hidden object found
                        gameController.numberOfHiddenObjects++;
                        // The counter is raised before the score, and Win reads it later in the
                        // same Update.
                        gameController.AddScore(pointsPerObject);

                        key = GameObject.Find(result).GetComponent<HiddenObject>().hiddenObjectName;
                        value = GameObject.Find(result).GetComponent<HiddenObject>().translatedWord;

                        // Passes the stored hiddenObjectName and its translated word rather than
                        // the raycast string.
                        gameController.ChangeObjectInList(key, value);

                        // Increment combo by 1
                        gameController.FillCombo();

                        gameController.ResetWrongAnswers();
                        
                        // Disable pusling hints if wrong answers are 3
                        gameController.DisableHint();
                    }
                }
            }

            // Called every frame of this round, whether or not there was a click.
            gameController.ComboByTime();
        }
    }

    // Checks if combo is actiivated and sets proper number
    // Play animations
    void SetBingo(string result)
    {
        stateInfo = gameController.bingos.bingoAnimator.GetCurrentAnimatorStateInfo(0);

        // nameHash matching the stored bingo hash means the bingo state is already active.
        if (stateInfo.nameHash == gameController.bingos.bingoStateHash)
        {
            // Layer -1 with time 0 rewinds bingo to its start, since a plain Play on an active
            // state leaves it where it is.
            gameController.bingos.bingoAnimator.Play(gameController.bingos.bingoStateHash, -1, 0.0f);
        }

        gameController.bingos.bingoAnimator.Play(gameController.bingos.bingoStateHash);
        // Moves bingo onto the found object. The combo flags are tested from 2x to 6x and the
        // first true one wins; for example, combo3x alone gives X3, and no flag gives X1.
        gameController.bingos.bingo.transform.position = GameObject.Find(result).transform.position;

        //Change number of multiplayer if combo is activated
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
}
