/*
 * Plays round four of level seven, a hidden-object search over ten objects. Start writes each
 * object's translated word and schedules StartGame. StartGame builds a shuffled
 * hiddenObjectsDictionary on the shared controller, fills the four item labels and re-enables
 * colliders through the controller. Update then runs FindHiddenObjects, Win and
 * PauseGameOnFiveWrongAnswers every frame while Variables.startGame is true. This script's own
 * steps check GeneralSettings.world2GameNumberInLevel[2] == 4, and winning moves that value to 5
 * and writes coins, points and the round number to PlayerPrefs.
 */
using UnityEngine;
using System.Collections.Generic;

public class LevelSevenGameFour : MonoBehaviour
{

    public GameControllerLevelSeven gameController;
    public GameObject[] hiddenObjectsInThisGame;
    List<string> keys;

    string clickedOn = "", key = "", value = "", test = "";
    int pointsPerObject = 10000;

    AnimatorStateInfo stateInfo;

    void Start()
    {

        // Each index gets a fixed word, so element order in the inspector decides which object
        // carries which word. Fewer than ten elements throws IndexOutOfRangeException here.
        hiddenObjectsInThisGame[0].GetComponent<HiddenObject>().translatedWord = LanguageManager.microscope;
        hiddenObjectsInThisGame[1].GetComponent<HiddenObject>().translatedWord = LanguageManager.padlock;
        hiddenObjectsInThisGame[2].GetComponent<HiddenObject>().translatedWord = LanguageManager.orangeJuice;
        hiddenObjectsInThisGame[3].GetComponent<HiddenObject>().translatedWord = LanguageManager.hamburger;
        hiddenObjectsInThisGame[4].GetComponent<HiddenObject>().translatedWord = LanguageManager.greenBottle;
        hiddenObjectsInThisGame[5].GetComponent<HiddenObject>().translatedWord = LanguageManager.deskGlobe;
        hiddenObjectsInThisGame[6].GetComponent<HiddenObject>().translatedWord = LanguageManager.carp;
        hiddenObjectsInThisGame[7].GetComponent<HiddenObject>().translatedWord = LanguageManager.paint;
        hiddenObjectsInThisGame[8].GetComponent<HiddenObject>().translatedWord = LanguageManager.dice;
        hiddenObjectsInThisGame[9].GetComponent<HiddenObject>().translatedWord = LanguageManager.cookingCap;

        // The delay comes from the controller's startGameTime, and this script never schedules
        // StartGame again.
        Invoke("StartGame", gameController.startGameTime);
    }

    void StartGame()
    {
        if (GeneralSettings.world2GameNumberInLevel[2] == 4)
        {
            // Setting this shared static flag is what lets Update begin processing clicks.
            Variables.startGame = true;
            for (int i = 0; i < hiddenObjectsInThisGame.Length; i++)
            {
                hiddenObjectsInThisGame[i].collider2D.enabled = false;
            }
            // A new dictionary replaces any earlier one on the controller, and its capacity equals
            // the object count.
            gameController.hiddenObjectsDictionary = new Dictionary<string, string>(hiddenObjectsInThisGame.Length);
            for (int i = 0; i < hiddenObjectsInThisGame.Length; i++)
            {
                gameController.hiddenObjectsDictionary.Add(hiddenObjectsInThisGame[i].GetComponent<HiddenObject>().hiddenObjectName, hiddenObjectsInThisGame[i].GetComponent<HiddenObject>().translatedWord);
            }
            // The dictionary returned by ShuffleStringsDictionary replaces the original. keys is
            // read after the shuffle, so the four labels below show a random four of the ten
            // words.
            gameController.hiddenObjectsDictionary = Randomness.ShuffleStringsDictionary(gameController.hiddenObjectsDictionary);
            keys = new List<string>(gameController.hiddenObjectsDictionary.Keys);
            gameController.items.item1text.text = gameController.hiddenObjectsDictionary[keys[0]];
            gameController.items.item2text.text = gameController.hiddenObjectsDictionary[keys[1]];
            gameController.items.item3text.text = gameController.hiddenObjectsDictionary[keys[2]];
            gameController.items.item4text.text = gameController.hiddenObjectsDictionary[keys[3]];
            // These four calls come after every collider was switched off above; which objects
            // become clickable is decided by EnableCollider.
            for (int i = 0; i < 4; i++)
            {
                gameController.EnableCollider();
            }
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
        // Ten is the number of words set in Start, so the round ends once every object has been
        // found one time.
        if (GeneralSettings.world2GameNumberInLevel[2] == 4 && gameController.numberOfHiddenObjects == 10)
        {
            Variables.startGame = false;
            Invoke("CallFinishLevelHolder", 1.1f);
            // Round 4 becomes 5 here, and since every method in this script tests for 4, the
            // script stops reacting from now on.
            GeneralSettings.world2GameNumberInLevel[2]++;
            GeneralSettings.coins += GeneralSettings.coinsAddedOnEndOfLevel;
            GeneralSettings.world2Points[2] += gameController.pointsSum;

            // The same levelSevenGameNumber key is written by the other level-seven rounds, so it
            // always holds the latest round reached.
            PlayerPrefs.SetInt("levelSevenGameNumber", GeneralSettings.world2GameNumberInLevel[2]);
            PlayerPrefs.SetInt("coins", GeneralSettings.coins);
            PlayerPrefs.SetInt("pointsInLevelSeven", GeneralSettings.world2Points[2]);
            PlayerPrefs.Save();
        }
    }
    void CallFinishLevelHolder()
    {
        // This runs 1.1 seconds after the win. Combo state is cleared before the high-score menu
        // opens, and that menu's script is then told to finish through SendMessage.
        gameController.ResetCombo();
        gameController.menuManager.ShowMenu(gameController.menus.highScoreMenu);
        gameController.scripts.highScoreScript.SendMessage("FinishHolderInHighScoreMenu");
    }

    void FindHiddenObjects()
    {
        if (GeneralSettings.world2GameNumberInLevel[2] == 4)
        {

            if (Input.GetMouseButtonDown(0))
            {
                // Both variables get a raycast of the same mouse position, and the branches below
                // go by result.
                clickedOn = gameController.RaycastFunct2D(Input.mousePosition);
                string result = gameController.RaycastFunct2D(Input.mousePosition);
                if (clickedOn.Equals(result))
                {
                    // Clicking the empty background counts as a wrong answer through the
                    // controller.
                    if (result.Equals("Background"))
                    {
                        gameController.WrongAnswer();
                    }
                    else if (result.Equals("Buttons"))
                    {
                        return;
                    }
                    else
                    {
                        //find ok gameObject -> start its animation -> disable its collider so the user can't find it again -> add "points" for obj found 
                        //-> fill list for mobile combo mode -> reset wrong answers -> disable hint for new obj -> continue to the new waiting obj
                        GameObject.Find(result + "/AnimationHolder").animation.Play();
                        // The bingo popup is moved to the found object and labelled with the
                        // current multiplier before the object's collider is disabled.
                        SetBingo(result);
                        // With the collider off, later raycasts no longer return this object, so
                        // it is counted and scored only once.
                        GameObject.Find(result).collider2D.enabled = false;
                        gameController.numberOfHiddenObjects += 1;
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
            // ComboByTime runs on every frame of round four, with or without a click, except
            // frames that returned early on Buttons.
            gameController.ComboByTime();
        }
    }

    void SetBingo(string result)
    {
        stateInfo = gameController.bingos.bingoAnimator.GetCurrentAnimatorStateInfo(0);
        // If the bingo animation is already in its state, for example after two finds in quick
        // succession, it is replayed from the start; otherwise the plain Play below enters it.
        if (stateInfo.nameHash == gameController.bingos.bingoStateHash)
        {
            gameController.bingos.bingoAnimator.Play(gameController.bingos.bingoStateHash, -1, 0f);
        }
        gameController.bingos.bingoAnimator.Play(gameController.bingos.bingoStateHash);

        gameController.bingos.bingo.transform.position = GameObject.Find(result).transform.position;

        // Flags are tested from 2x upward and the first true one wins, with X1 as the fallback.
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
