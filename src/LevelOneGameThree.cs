/*
 * Runs one hidden-object round of level one, and it does anything only while the level's saved
 * game counter equals 3. Awake gives each of the eight scene objects its translated word and
 * schedules StartGame after the controller's start delay. StartGame disables the objects'
 * colliders, builds a shuffled name-to-word dictionary on the shared controller and shows the
 * first four words in the item slots. While Variables.startGame is set, each Update handles a
 * click, checks for the win and lets the controller pause after wrong answers. Winning advances
 * the counter, adds coins and points, saves them to PlayerPrefs and opens the high-score menu 1.1
 * seconds later.
 */
using UnityEngine;
using System.Collections.Generic;

public class LevelOneGameThree : MonoBehaviour
{
    /// <summary>
    /// Shared controller that holds the dictionary, item texts, score, combo and bingo objects that
    /// this class reads and writes.
    /// </summary>
    public GameControllerLevelOne gameController;
    /// <summary>
    /// Needs at least eight entries, because Awake writes indexes 0 to 7, and each entry needs a
    /// HiddenObject component; Win waits for exactly eight finds.
    /// </summary>
    public GameObject[] hiddenObjectsInThisGame;

    /// <summary>
    /// Keys of the shuffled dictionary, in their shuffled order; only the first four are read, to
    /// fill the item texts.
    /// </summary>
    List<string> keys;

    /// <summary>
    /// key and value carry the found object's name and word into ChangeObjectInList.
    /// </summary>
    string clickedOn,
           key,
           value;

    int  pointsPerObject;

    AnimatorStateInfo stateInfo;

    void Awake ()
    {
        clickedOn = key = value = string.Empty;
        // Points passed to AddScore for each find.
        pointsPerObject = 10000;

        // Array index i gets the word on the matching line, so reordering the array in the scene
        // changes which object carries which word.
        hiddenObjectsInThisGame[0].GetComponent<HiddenObject>().translatedWord =                LanguageManager.lizard;
        hiddenObjectsInThisGame[1].GetComponent<HiddenObject>().translatedWord =                LanguageManager.knife;
        hiddenObjectsInThisGame[2].GetComponent<HiddenObject>().translatedWord =                LanguageManager.lipstick;
        hiddenObjectsInThisGame[3].GetComponent<HiddenObject>().translatedWord =                LanguageManager.iceCream;
        hiddenObjectsInThisGame[4].GetComponent<HiddenObject>().translatedWord =                LanguageManager.keys;                                             
        hiddenObjectsInThisGame[5].GetComponent<HiddenObject>().translatedWord =                LanguageManager.grapes;       
        hiddenObjectsInThisGame[6].GetComponent<HiddenObject>().translatedWord =                LanguageManager.candle;                                        
        hiddenObjectsInThisGame[7].GetComponent<HiddenObject>().translatedWord =                LanguageManager.clock;                                        
        
        // Invoke looks StartGame up by its name string, so renaming the method breaks this call.
        Invoke("StartGame", gameController.startGameTime);
    }

    void StartGame ()
    {
        // Only the third game of level one starts here; for any other counter value the method
        // does nothing.
        if (GeneralSettings.gameNumberInLevel[0] == 3) {

            Variables.startGame = true;

            for (int i = 0; i < hiddenObjectsInThisGame.Length; i++) {
                // Colliders start off so nothing can be clicked until the controller enables them
                // below.
                hiddenObjectsInThisGame[i].collider2D.enabled = false;
            }

            // A fresh dictionary, sized to the object count, replaces the one from any earlier
            // game on the controller.
            gameController.hiddenObjectsDictionary = new Dictionary<string, string>(hiddenObjectsInThisGame.Length);

            // Dictionary.Add throws on a repeated key, so every hiddenObjectName in the array must
            // be distinct.
            for (int i = 0; i < hiddenObjectsInThisGame.Length; i++) {
                gameController.hiddenObjectsDictionary.Add(hiddenObjectsInThisGame[i].GetComponent<HiddenObject>().hiddenObjectName,
                                                          hiddenObjectsInThisGame[i].GetComponent<HiddenObject>().translatedWord);
            }

            // The shuffled copy replaces the dictionary, so the slots below show a random four of
            // the eight words.
            gameController.hiddenObjectsDictionary = Randomness.ShuffleStringsDictionary(gameController.hiddenObjectsDictionary);

            keys = new List<string>(gameController.hiddenObjectsDictionary.Keys);

            // Reads keys[0] to keys[3], so the dictionary needs at least four entries or this
            // throws.
            gameController.items.item1text.text = gameController.hiddenObjectsDictionary[keys[0]];
            gameController.items.item2text.text = gameController.hiddenObjectsDictionary[keys[1]];
            gameController.items.item3text.text = gameController.hiddenObjectsDictionary[keys[2]];
            gameController.items.item4text.text = gameController.hiddenObjectsDictionary[keys[3]];

            // EnableCollider is called once per filled item slot, four times in all.
            for (int i = 0; i < 4; i++) {
                gameController.EnableCollider();
            }
        }
    }

    void Update ()
    {
        // Win runs after FindHiddenObjects in the same frame, so the eighth find ends the round at
        // once.
        if (Variables.startGame) {
            FindHiddenObjects();
            Win();
            gameController.PauseGameOnFiveWrongAnswers();
        }
    }

    void Win ()
    {
        // The count must reach exactly 8, the array length. Clearing startGame and raising the
        // counter keep this block from running again.
        if (GeneralSettings.gameNumberInLevel[0] == 3 && gameController.numberOfHiddenObjects == 8) {
            Variables.startGame = false;
            // The menu opens 1.1 seconds later; the progress below is saved before it appears.
            Invoke("CallFinishLevelHolder", 1.1f);

            // The counter moves from 3 to 4, so StartGame, FindHiddenObjects and Win in this class
            // stop matching.
            GeneralSettings.gameNumberInLevel[0]++;
            GeneralSettings.coins += GeneralSettings.coinsAddedOnEndOfLevel;
            GeneralSettings.points[0] += gameController.pointsSum;

            PlayerPrefs.SetInt("levelOneGameNumber", GeneralSettings.gameNumberInLevel[0]);
            PlayerPrefs.SetInt("coins", GeneralSettings.coins);
            PlayerPrefs.SetInt("pointsInLevelOne", GeneralSettings.points[0]);
            // Save writes the three values to disk now instead of waiting for the application to
            // quit.
            PlayerPrefs.Save();
        }
    }

    /// <summary>
    /// Runs once per win through Invoke: it resets the combo, then shows the high-score menu.
    /// </summary>
    void CallFinishLevelHolder ()
    {
        gameController.ResetCombo();

        gameController.menuManager.ShowMenu(gameController.menus.highScoreMenu);
        // SendMessage calls FinishHolderInHighScoreMenu by name on the components of that script's
        // GameObject.
        gameController.scripts.highScoreScript.SendMessage("FinishHolderInHighScoreMenu");
    }

    /// <summary>
    /// Handles at most one left-click per frame, then lets the controller update the combo timer.
    /// </summary>
    void FindHiddenObjects ()
    {
        if (GeneralSettings.gameNumberInLevel[0] == 3) {
            if (Input.GetMouseButtonDown(0)) {
                // Both raycasts use the same screen position, and the click counts only when they
                // return the same name.
                clickedOn = gameController.RaycastFunct2D(Input.mousePosition);
                string result = gameController.RaycastFunct2D(Input.mousePosition);

                if (clickedOn.Equals(result)) {
                    // Background counts as a miss; Buttons and BuyCoins are ignored, and their
                    // early return also skips ComboByTime for this frame.
                    if (result.Equals("Background")) {
                        gameController.WrongAnswer();
                    }

                    else if (result.Equals("Buttons") || result.Equals("BuyCoins")) {
                        return;
                    }

                    else {
                        // Any other name is treated as a hidden object. It needs a child named
                        // AnimationHolder with an Animation component, plus a HiddenObject
                        // component, or these lookups fail.
                        GameObject.Find(result + "/AnimationHolder").animation.Play();
                        SetBingo(result);
                        // Turning the collider off keeps the same object from being counted twice.
                        GameObject.Find(result).collider2D.enabled = false;
                        gameController.numberOfHiddenObjects += 1;
                        gameController.AddScore(pointsPerObject);

                        key = GameObject.Find(result).GetComponent<HiddenObject>().hiddenObjectName;
                        value = GameObject.Find(result).GetComponent<HiddenObject>().translatedWord;

                        // The found object's name and word go to the controller, which updates its
                        // list.
                        gameController.ChangeObjectInList(key, value);
                        gameController.FillCombo();
                        gameController.ResetWrongAnswers();
                        gameController.DisableHint();
                    }
                }
            }

            gameController.ComboByTime();
        }
    }

    void SetBingo (string result)
    {
        // Reads layer 0's current state to learn whether the bingo animation is already playing.
        stateInfo = gameController.bingos.bingoAnimator.GetCurrentAnimatorStateInfo(0);

        // If it is, playing from normalized time 0 restarts it, so a quick second find replays the
        // effect from the beginning.
        if (stateInfo.nameHash == gameController.bingos.bingoStateHash) {
            gameController.bingos.bingoAnimator.Play(gameController.bingos.bingoStateHash, -1, 0f);
        }

        gameController.bingos.bingoAnimator.Play(gameController.bingos.bingoStateHash);
        // Moves the bingo effect onto the found object.
        gameController.bingos.bingo.transform.position = GameObject.Find(result).transform.position;

        // The first combo flag that is set, checked from 2x to 6x, picks the label; when none is
        // set the label reads X1.
        if (gameController.combos.combo2x) {
            gameController.bingos.bingoMultiplierText.text = "X2";
        }
        else if (gameController.combos.combo3x) {
            gameController.bingos.bingoMultiplierText.text = "X3";
        }
        else if (gameController.combos.combo4x) {
            gameController.bingos.bingoMultiplierText.text = "X4";
        }
        else if (gameController.combos.combo5x) {
            gameController.bingos.bingoMultiplierText.text = "X5";
        }
        else if (gameController.combos.combo6x) {
            gameController.bingos.bingoMultiplierText.text = "X6";
        }
        else {
            gameController.bingos.bingoMultiplierText.text = "X1";
        }
    }
}
