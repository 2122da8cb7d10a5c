/*
 * Runs the first hidden-object round of this level, and does nothing unless slot 8 of
 * GeneralSettings.world2GameNumberInLevel holds 1. Start gives four scene objects their localized
 * words and schedules StartGame. StartGame builds the shared name-to-word dictionary on
 * gameController, shuffles it and fills the four item labels. While the static Variables.startGame
 * flag is up, Update handles the click, then Win, then the controller's wrong-answer pause. Win
 * lowers the flag, saves progress to PlayerPrefs and opens the high score menu 1.1 seconds later.
 */
using System.Collections.Generic;
using UnityEngine;

public class ZalnoViaGameOne : MonoBehaviour
{
    // Gamecontroller
    public GameControllerZalnoVia gameController;

    //Hidden objects specific for this game
    public GameObject[] hiddenObjectsInThisGame;

    //Keys as list for getting translated word
    List<string> keys;

    /// <summary>
    /// Holds the name from the first of two raycasts made per click; the click is handled only when
    /// the second raycast returns the same string.
    /// </summary>
    private string clickedOn;
    private string key;
    private string value;
    private string test;
    int pointsPerObject;

    AnimatorStateInfo stateInfo;
    // Use this for initialization
    void Start()
    {
        clickedOn = string.Empty;
        pointsPerObject = 10000;

        //Set translations
        hiddenObjectsInThisGame[0].GetComponent<HiddenObject>().translatedWord = LanguageManager.carrots;
        // The indexes are fixed, so the array needs at least four objects or Start throws
        // IndexOutOfRangeException. Inspector order decides which object gets which word.
        hiddenObjectsInThisGame[1].GetComponent<HiddenObject>().translatedWord = LanguageManager.cookbook;
        hiddenObjectsInThisGame[2].GetComponent<HiddenObject>().translatedWord = LanguageManager.banana;
        hiddenObjectsInThisGame[3].GetComponent<HiddenObject>().translatedWord = LanguageManager.baguette;

        // Invoke finds StartGame by its string name, so renaming that method stops the round from
        // ever starting, with no compile error.
        Invoke("StartGame", gameController.startGameTime);
    }

    void StartGame()
    {
        if (GeneralSettings.world2GameNumberInLevel[8] == 1)
        {
            Variables.startGame = true;

            //Disable colliders of objects in this level
            for (int i = 0; i < hiddenObjectsInThisGame.Length; i++)
                hiddenObjectsInThisGame[i].collider2D.enabled = false;

            //Get dictionary with translations
            gameController.hiddenObjectsDictionary = new Dictionary<string, string>(hiddenObjectsInThisGame.Length);
            for (int i = 0; i < hiddenObjectsInThisGame.Length; i++)
            {
                // Dictionary.Add throws ArgumentException on a repeated hiddenObjectName, so every
                // object in the array needs a distinct name.
                gameController.hiddenObjectsDictionary.Add(hiddenObjectsInThisGame[i].GetComponent<HiddenObject>().hiddenObjectName, hiddenObjectsInThisGame[i].GetComponent<HiddenObject>().translatedWord);

            }
            //Shuffle dictionary
            gameController.hiddenObjectsDictionary = Randomness.ShuffleStringsDictionary(gameController.hiddenObjectsDictionary);

            // The key order after shuffling picks the four labels below. A dictionary with fewer
            // than four entries makes these lookups throw.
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
            // Clicks are handled before Win, so the click that finds the fourth object ends the
            // round in the same frame.
            FindHiddenObjects();
            Win();
            gameController.PauseGameOnFiveWrongAnswers();
        }
    }

    //Check if all objects were clicked
    void Win()
    {
        // This is polled every frame. FindHiddenObjects raises numberOfHiddenObjects by one per
        // find, so the fourth find meets this test.
        if (GeneralSettings.world2GameNumberInLevel[8] == 1 && gameController.numberOfHiddenObjects == 4)
        {
            Variables.startGame = false;
            //Sets finish level holder after success
            Invoke("CallFinishLevelHolder", 1.1f);
            // Moves the saved game number from 1 to 2, after which this script's game-number
            // checks no longer match.
            GeneralSettings.world2GameNumberInLevel[8]++;
            GeneralSettings.coins += GeneralSettings.coinsAddedOnEndOfLevel;

            // Add latest (current level) count of points
            GeneralSettings.world2Points[8] += gameController.pointsSum;

            //Save player settings
            PlayerPrefs.SetInt("zalnoViaGameNumber", GeneralSettings.world2GameNumberInLevel[8]);
            PlayerPrefs.SetInt("coins", GeneralSettings.coins);

            // Save points
            PlayerPrefs.SetInt("pointsInZalnoVia", GeneralSettings.world2Points[8]);

            // Writes the game number, coins and points set above to disk now, instead of at a
            // normal exit.
            PlayerPrefs.Save();
        }
    }

    // Call holder after success
    void CallFinishLevelHolder()
    {
        // Reset combo images and text after combo is finished
        gameController.ResetCombo();

        gameController.menuManager.ShowMenu(gameController.menus.highScoreMenu);

        gameController.scripts.highScoreScript.SendMessage("FinishHolderInHighScoreMenu");
    }

    void FindHiddenObjects()
    {
        if (GeneralSettings.world2GameNumberInLevel[8] == 1)
        {
            if (Input.GetMouseButtonDown(0))
            {
                clickedOn = gameController.RaycastFunct2D(Input.mousePosition);

                string result = gameController.RaycastFunct2D(Input.mousePosition);

                if (clickedOn.Equals(result))
                {
                    // A Background hit counts as a miss. Buttons returns early, which also skips
                    // ComboByTime for that frame. Any other name is treated as a hidden object.
                    if (result.Equals("Background"))
                    {
                        gameController.WrongAnswer();
                    }
                    else if (result.Equals("Buttons"))
                        return;
                    else
                    {
                        // GameObject.Find needs an active object named result with a child called
                        // AnimationHolder; otherwise this line throws NullReferenceException.
                        GameObject.Find(result + "/AnimationHolder").animation.Play();
                        SetBingo(result);
                        GameObject.Find(result).collider2D.enabled = false;

                        // 1 more hidden object found
                        gameController.numberOfHiddenObjects++;
                        gameController.AddScore(pointsPerObject);

                        key = GameObject.Find(result).GetComponent<HiddenObject>().hiddenObjectName;
                        value = GameObject.Find(result).GetComponent<HiddenObject>().translatedWord;

                        gameController.ChangeObjectInList(key, value);

                        // Increment combo by 1
                        gameController.FillCombo();

                        gameController.ResetWrongAnswers();

                        // Disable pusling hints if wrong answers are 3
                        gameController.DisableHint();
                    }
                }
            }

            // Runs every frame while the game number is 1, whether or not a click happened.
            gameController.ComboByTime();
        }
    }

    void SetBingo(string result)
    {

        stateInfo = gameController.bingos.bingoAnimator.GetCurrentAnimatorStateInfo(0);

        if (stateInfo.nameHash == gameController.bingos.bingoStateHash)
        {
            // Play without a time, as on the next line, leaves an already active state where it
            // is. This call therefore rewinds bingo to normalized time 0 when it is still playing
            // from an earlier find.
            gameController.bingos.bingoAnimator.Play(gameController.bingos.bingoStateHash, -1, 0.0f);
        }

        gameController.bingos.bingoAnimator.Play(gameController.bingos.bingoStateHash);
        // The flags are tested from 2x upward, and the first true one sets the text; if none is
        // set, the text reads X1.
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
