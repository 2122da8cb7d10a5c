/*
 * Plays the second hidden-object round of this level, and is active only when slot 8 of
 * GeneralSettings.world2GameNumberInLevel is 2. Start gives six scene objects their localized
 * words and schedules StartGame. StartGame loads every object into
 * gameController.hiddenObjectsDictionary, shuffles it and shows the first four translations as
 * item labels. While the shared Variables.startGame flag is set, Update handles clicks, checks for
 * six finds and lets the controller pause after wrong answers. A completed round advances the
 * saved game number to 3, pays coins, adds points and opens the high score menu 1.1 seconds later.
 */
using System.Collections.Generic;
using UnityEngine;

public class ZalnoViaGameTwo : MonoBehaviour
{
    // Gamecontroller
    public GameControllerZalnoVia gameController;

    //Hidden objects specific for this game
    public GameObject[] hiddenObjectsInThisGame;

    //Keys as list for getting translated word
    List<string> keys;

    /// <summary>
    /// Result of the first of two identical raycasts taken per click.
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

        // Set translations
        hiddenObjectsInThisGame[0].GetComponent<HiddenObject>().translatedWord = LanguageManager.chineseCabbage;
        // Fixed slots 0 to 5 require at least six array entries. Any entry past index 5 keeps
        // whatever translatedWord it already had.
        hiddenObjectsInThisGame[1].GetComponent<HiddenObject>().translatedWord = LanguageManager.cheese;
        hiddenObjectsInThisGame[2].GetComponent<HiddenObject>().translatedWord = LanguageManager.cauliflower;
        hiddenObjectsInThisGame[3].GetComponent<HiddenObject>().translatedWord = LanguageManager.cat;
        hiddenObjectsInThisGame[4].GetComponent<HiddenObject>().translatedWord = LanguageManager.carrots;
        hiddenObjectsInThisGame[5].GetComponent<HiddenObject>().translatedWord = LanguageManager.cookbook;

        // The delay comes from gameController.startGameTime, and StartGame is looked up by name
        // when it fires.
        Invoke("StartGame", gameController.startGameTime);
    }

    void StartGame()
    {
        // Game number 2 selects this round. Any other value leaves the shared flag and labels to
        // the script whose number matches.
        if (GeneralSettings.world2GameNumberInLevel[8] == 2)
        {
            Variables.startGame = true;

            //Disable colliders of objects in this level
            for (int i = 0; i < hiddenObjectsInThisGame.Length; i++)
                hiddenObjectsInThisGame[i].collider2D.enabled = false;

            //Get dictionary with translations
            gameController.hiddenObjectsDictionary = new Dictionary<string, string>(hiddenObjectsInThisGame.Length);
            for (int i = 0; i < hiddenObjectsInThisGame.Length; i++)
            {
                // Every object is added, so the capacity matches the array length; a duplicate
                // hiddenObjectName throws here.
                gameController.hiddenObjectsDictionary.Add(hiddenObjectsInThisGame[i].GetComponent<HiddenObject>().hiddenObjectName, hiddenObjectsInThisGame[i].GetComponent<HiddenObject>().translatedWord);
            }

            //Shuffle dictionary
            gameController.hiddenObjectsDictionary = Randomness.ShuffleStringsDictionary(gameController.hiddenObjectsDictionary);

            // keys[0] to keys[3] choose the visible words, so which four appear depends on the
            // shuffle.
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
            Win();
            // Not tied to the game number, unlike FindHiddenObjects and Win.
            gameController.PauseGameOnFiveWrongAnswers();
        }
    }

    //Check if all objects were clicked
    void Win()
    {
        // Six finds end this round, matching the six objects that get words in Start.
        if (GeneralSettings.world2GameNumberInLevel[8] == 2 && gameController.numberOfHiddenObjects == 6)
        {
            Variables.startGame = false;
            //Sets finish level holder after success
            Invoke("CallFinishLevelHolder", 1.1f);

            // The game number goes from 2 to 3 before saving, so the stored progress points past
            // this round.
            GeneralSettings.world2GameNumberInLevel[8]++;
            GeneralSettings.coins += GeneralSettings.coinsAddedOnEndOfLevel;

            // Add latest (current level) count of points
            GeneralSettings.world2Points[8] += gameController.pointsSum;

            //Save player settings
            PlayerPrefs.SetInt("zalnoViaGameNumber", GeneralSettings.world2GameNumberInLevel[8]);
            PlayerPrefs.SetInt("coins", GeneralSettings.coins);

            // Save points
            PlayerPrefs.SetInt("pointsInZalnoVia", GeneralSettings.world2Points[8]);

            PlayerPrefs.Save();
        }
    }

    // Call holder after success
    void CallFinishLevelHolder()
    {
        // Reset combo images and text after combo is finished
        gameController.ResetCombo();

        gameController.menuManager.ShowMenu(gameController.menus.highScoreMenu);

        // SendMessage finds FinishHolderInHighScoreMenu by name on that object; with default
        // options, a missing receiver logs an error.
        gameController.scripts.highScoreScript.SendMessage("FinishHolderInHighScoreMenu");
    }

    // Find hiddenobjects
    // Check combo, pause etc...
    void FindHiddenObjects()
    {
        if (GeneralSettings.world2GameNumberInLevel[8] == 2)
        {
            // True only in the frame the left button is pressed, so holding it down does not
            // repeat the check.
            if (Input.GetMouseButtonDown(0))
            {
                clickedOn = gameController.RaycastFunct2D(Input.mousePosition);

                string result = gameController.RaycastFunct2D(Input.mousePosition);

                if (clickedOn.Equals(result))
                {
                    if (result.Equals("Background"))
                    {
                        // A background hit is reported as a wrong answer, and nothing else
                        // changes.
                        gameController.WrongAnswer();
                    }
                    else if (result.Equals("Buttons"))
                        return;
                    else
                    {
                        GameObject.Find(result + "/AnimationHolder").animation.Play();
                        SetBingo(result);
                        // SetBingo above still finds this object, because GameObject.Find searches
                        // active objects whether or not their collider is on.
                        GameObject.Find(result).collider2D.enabled = false;

                        // 1 more hidden object found
                        gameController.numberOfHiddenObjects++;
                        // The counter rises before AddScore, and Win reads it later in the same
                        // Update.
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

            // Called every frame during this round, click or not, except when a Buttons hit
            // returned early.
            gameController.ComboByTime();
        }
    }

    void SetBingo(string result)
    {

        stateInfo = gameController.bingos.bingoAnimator.GetCurrentAnimatorStateInfo(0);

        // nameHash is compared with the stored bingo hash to see whether bingo is already playing.
        if (stateInfo.nameHash == gameController.bingos.bingoStateHash)
        {
            // Rewinds to normalized time 0, because the plain Play below would leave an already
            // active bingo state running from where it is.
            gameController.bingos.bingoAnimator.Play(gameController.bingos.bingoStateHash, -1, 0.0f);
        }

        gameController.bingos.bingoAnimator.Play(gameController.bingos.bingoStateHash);
        // Bingo is placed at the found object. The combo flags then pick one multiplier label,
        // taking the first true flag from 2x to 6x, so combo2x plus combo5x shows X2.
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
