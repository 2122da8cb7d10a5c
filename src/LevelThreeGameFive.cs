using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// This is the third level of Whats This: Food.
/// Searching for hidden objects is mouse based so the game can be played
/// on a computer. After searching for all hidden objects the next game is loaded.
/// </summary>
public class LevelThreeGameFive : MonoBehaviour
{
    /// <summary>
    /// The level three controller that holds the shared dictionary, item texts, combo and score for
    /// this puzzle.
    /// </summary>
    public GameControllerLevelThree gameController;
    /// <summary>
    /// Needs at least 12 entries; Start assigns words by index 0 to 11 and Win waits for exactly 12
    /// finds.
    /// </summary>
    public GameObject[] hiddenObjectsInThisGame;
    private List<string> keys;
    private string clickedOn;
    private string key;
    private string value;
    private string test;
    private int pointsPerObject;
    private AnimatorStateInfo stateInfo;

    private void Start()
    {
        clickedOn = key = value = string.Empty;
        pointsPerObject = 10000;

        // The words are matched to the array order, so the scene order must follow this list.
        hiddenObjectsInThisGame[0].GetComponent<HiddenObject>().translatedWord = LanguageManager.saltAndPepper;
        hiddenObjectsInThisGame[1].GetComponent<HiddenObject>().translatedWord = LanguageManager.rag;
        hiddenObjectsInThisGame[2].GetComponent<HiddenObject>().translatedWord = LanguageManager.rollingPin;
        hiddenObjectsInThisGame[3].GetComponent<HiddenObject>().translatedWord = LanguageManager.orange;
        hiddenObjectsInThisGame[4].GetComponent<HiddenObject>().translatedWord = LanguageManager.mask;
        hiddenObjectsInThisGame[5].GetComponent<HiddenObject>().translatedWord = LanguageManager.knife;
        hiddenObjectsInThisGame[6].GetComponent<HiddenObject>().translatedWord = LanguageManager.magentaTeapot;
        hiddenObjectsInThisGame[7].GetComponent<HiddenObject>().translatedWord = LanguageManager.juice;
        hiddenObjectsInThisGame[8].GetComponent<HiddenObject>().translatedWord = LanguageManager.hamburger;
        hiddenObjectsInThisGame[9].GetComponent<HiddenObject>().translatedWord = LanguageManager.grapes;
        hiddenObjectsInThisGame[10].GetComponent<HiddenObject>().translatedWord = LanguageManager.glasses;
        hiddenObjectsInThisGame[11].GetComponent<HiddenObject>().translatedWord = LanguageManager.books;

        // Starts after the controller's start delay; StartGame then checks that game 5 of level 3
        // is the current one.
        Invoke("StartGame", gameController.startGameTime);
    }

    private void StartGame()
    {
        // Only the script whose game number matches the saved progress sets up the puzzle.
        if (GeneralSettings.gameNumberInLevel[3] == 5)
        {
            Variables.startGame = true;
            for (int i = 0; i < hiddenObjectsInThisGame.Length; i++)
            {
                // Every collider starts off; EnableCollider later turns on only the ones that can
                // be found.
                hiddenObjectsInThisGame[i].collider2D.enabled = false;
            }

            // Create a dictionary with keys - actual objects and values - hidden words 
            gameController.hiddenObjectsDictionary = new Dictionary<string, string>(hiddenObjectsInThisGame.Length);
            for (int i = 0; i < hiddenObjectsInThisGame.Length; i++)
            {
                // hiddenObjectName must be unique, or Add throws.
                gameController.hiddenObjectsDictionary.Add(hiddenObjectsInThisGame[i].GetComponent<HiddenObject>().hiddenObjectName, hiddenObjectsInThisGame[i].GetComponent<HiddenObject>().translatedWord);
            }

            // Shuffle the keys in dictionary
            gameController.hiddenObjectsDictionary = Randomness.ShuffleStringsDictionary(gameController.hiddenObjectsDictionary);

            // Create list of keys and fill it with the shuffled keys
            keys = new List<string>(gameController.hiddenObjectsDictionary.Keys);

            // Display random words on the items in the item selection box
            gameController.items.item1text.text = gameController.hiddenObjectsDictionary[keys[0]];
            // At least four objects are needed to fill the four item texts.
            gameController.items.item2text.text = gameController.hiddenObjectsDictionary[keys[1]];
            gameController.items.item3text.text = gameController.hiddenObjectsDictionary[keys[2]];
            gameController.items.item4text.text = gameController.hiddenObjectsDictionary[keys[3]];

            // Enable collider for four random objects
            for (int i = 0; i < 4; i++)
            {
                gameController.EnableCollider();
            }
        }
    }

    private void Update()
    {
        if (Variables.startGame == true)
        {
            FindHiddenObjects();
            Win();
            gameController.PauseGameOnFiveWrongAnswers();
        }
    }

    // If there are no more objects to tap the high score menu appears
    private void Win()
    {
        // An exact count of 12 matches the 12 words set in Start; a count that passes 12 without
        // landing on it never ends the puzzle.
        if (GeneralSettings.gameNumberInLevel[3] == 5 && gameController.numberOfHiddenObjects == 12)
        {
            // Cleared first so Win runs only once; otherwise progress and coins would be saved on
            // every frame.
            Variables.startGame = false;

            //Load the next game
            Invoke("CallFinishLevelHolder", 1.1f);

            //Save Game
            GeneralSettings.gameNumberInLevel[3]++;
            GeneralSettings.coins += GeneralSettings.coinsAddedOnEndOfLevel;
            GeneralSettings.points[3] += gameController.pointsSum;
            PlayerPrefs.SetInt("levelThreeGameNumber", GeneralSettings.gameNumberInLevel[3]);
            PlayerPrefs.SetInt("coins", GeneralSettings.coins);
            PlayerPrefs.SetInt("pointsInLevelThree", GeneralSettings.points[3]);
            PlayerPrefs.Save();
        }
    }

    private void CallFinishLevelHolder()
    {
        gameController.ResetCombo();
        gameController.menuManager.ShowMenu(gameController.menus.highScoreMenu);
        gameController.scripts.highScoreScript.SendMessage("FinishHolderInHighScoreMenu");
    }

    // Find Hidden Objects
    private void FindHiddenObjects()
    {
        // Ignores clicks unless this is the current game.
        if (GeneralSettings.gameNumberInLevel[3] == 5)
        {
            // Check if left mouse button is pressed
            if (Input.GetMouseButtonDown(0))
            {
                //Find clicked on object
                clickedOn = gameController.RaycastFunct2D(Input.mousePosition);

                // Check if the pressed object is the same as the released object
                string result = gameController.RaycastFunct2D(Input.mousePosition);
                // Both values come from the same position in the same frame, so they always match.
                if (clickedOn.Equals(result))
                {
                    // Fail button..if the released object is background (no gameobject) then WrongAnswer
                    if (result.Equals("Background")) // If no gameobject selected
                    {
                        gameController.WrongAnswer();
                    }
                    else // If there is a gameobject selected
                    {
                        // Just to prevent an error, when buttons selected return
                        if (result.Equals("Buttons") || result.Equals("BuyCoins"))
                            return;

                        // Solve objects are removed, FX is played and give coins collider is removed
                        GameObject.Find(result + "/AnimationHolder").animation.Play();

                        //Run Bingo
                        SetBingo(result);

                        // Disable collider for clicked on gameobject
                        GameObject.Find(result).collider2D.enabled = false;

                        // Remember the number of solved objects
                        gameController.numberOfHiddenObjects++;

                        // Add score
                        gameController.AddScore(pointsPerObject);

                        // Change objects in lists (add element to bonus list(because the hidden object is solved), remove element from keys list, 
                        // ...remove element from dictionary, change words and colliders
                        key = GameObject.Find(result).GetComponent<HiddenObject>().hiddenObjectName;
                        value = GameObject.Find(result).GetComponent<HiddenObject>().translatedWord;
                        gameController.ChangeObjectInList(key, value);

                        gameController.FillCombo();
                        gameController.ResetWrongAnswers(); // It resets 'wrong answers' if the user clicks on the correct object. So after 5 'wrongs', user clicks on a correct object, in this case I partially reset 'wrong answers'.
                        gameController.DisableHint(); // If hint is active disable it.
                    }
                }
            }

            // Set Combo For Time Attack Mode
            gameController.ComboByTime();
        }
    }

    // Sets Bingo on every right click
    private void SetBingo(string result)
    {
        // When the bingo state is already playing it is replayed from the start, because Play
        // alone does not restart a running state.
        stateInfo = gameController.bingos.bingoAnimator.GetCurrentAnimatorStateInfo(0);
        if (stateInfo.nameHash == gameController.bingos.bingoStateHash)
        {
            gameController.bingos.bingoAnimator.Play(gameController.bingos.bingoStateHash, -1, 0f);
        }
        gameController.bingos.bingoAnimator.Play(gameController.bingos.bingoStateHash);
        gameController.bingos.bingo.transform.position = GameObject.Find(result).transform.position;

        // Evaluate which multiplier to show
        if (gameController.combos.combo2x)
        {
            // The flags are checked from 2x up, so the lowest one that is set decides the text.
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
