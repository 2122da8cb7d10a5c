using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// This is the third level of Whats This: Food.
/// Searching for hidden objects is mouse based so the game can be played
/// on a computer. After searching for all hidden objects the next game is loaded.
/// </summary>
public class LevelThreeGameOne : MonoBehaviour
{
    /// <summary>
    /// The controller that holds the shared dictionary, item texts, combo and score for this
    /// puzzle.
    /// </summary>
    public GameControllerLevelThree gameController;
    /// <summary>
    /// Exactly 4 objects are expected: Start sets 4 words, StartGame reads 4 keys and Win waits for
    /// 4 finds.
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

        // Words go in by index, so the scene array must follow this order.
        hiddenObjectsInThisGame[0].GetComponent<HiddenObject>().translatedWord = LanguageManager.carrots;
        hiddenObjectsInThisGame[1].GetComponent<HiddenObject>().translatedWord = LanguageManager.broom;
        hiddenObjectsInThisGame[2].GetComponent<HiddenObject>().translatedWord = LanguageManager.boxingGlove;
        hiddenObjectsInThisGame[3].GetComponent<HiddenObject>().translatedWord = LanguageManager.books;

        // Runs after the start delay; StartGame acts only when game 1 of level 3 is the current
        // one.
        Invoke("StartGame", gameController.startGameTime);
    }

    private void StartGame()
    {
        if (GeneralSettings.gameNumberInLevel[3] == 1)
        {
            Variables.startGame = true;
            for (int i = 0; i < hiddenObjectsInThisGame.Length; i++)
            {
                hiddenObjectsInThisGame[i].collider2D.enabled = false;
            }

            // Create a dictionary with keys - actual objects and values - hidden words 
            gameController.hiddenObjectsDictionary = new Dictionary<string, string>(hiddenObjectsInThisGame.Length);
            for (int i = 0; i < hiddenObjectsInThisGame.Length; i++)
            {
                // Names must be unique, or Add throws.
                gameController.hiddenObjectsDictionary.Add(hiddenObjectsInThisGame[i].GetComponent<HiddenObject>().hiddenObjectName, hiddenObjectsInThisGame[i].GetComponent<HiddenObject>().translatedWord);
            }

            // Shuffle the keys in dictionary
            gameController.hiddenObjectsDictionary = Randomness.ShuffleStringsDictionary(gameController.hiddenObjectsDictionary);

            // Create list of keys and fill it with the shuffled keys
            keys = new List<string>(gameController.hiddenObjectsDictionary.Keys);

            // Display random words on the items in the item selection box
            gameController.items.item1text.text = gameController.hiddenObjectsDictionary[keys[0]];
            // With exactly four objects every word is shown at once, and the fewest this code can
            // take is four.
            gameController.items.item2text.text = gameController.hiddenObjectsDictionary[keys[1]];
            gameController.items.item3text.text = gameController.hiddenObjectsDictionary[keys[2]];
            gameController.items.item4text.text = gameController.hiddenObjectsDictionary[keys[3]];

            // Enable collider for four random objects
            for (int i = 0; i < 4; i++)
            {
                // With four objects this can enable all of them.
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
        // Ends on an exact count of 4, which matches the four objects.
        if (GeneralSettings.gameNumberInLevel[3] == 1 && gameController.numberOfHiddenObjects == 4)
        {
            // Cleared first so the save below runs only once.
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
        // Clicks count only while game 1 is the current game.
        if (GeneralSettings.gameNumberInLevel[3] == 1)
        {
            // Check if left mouse button is pressed
            if (Input.GetMouseButtonDown(0))
            {
                //Find clicked on object
                clickedOn = gameController.RaycastFunct2D(Input.mousePosition);

                // Check if the pressed object is the same as the released object
                string result = gameController.RaycastFunct2D(Input.mousePosition);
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
        // An active bingo is replayed from the start so every hit shows it.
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
            // The lowest flag that is set decides the text.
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
