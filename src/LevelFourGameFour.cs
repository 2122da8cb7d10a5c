/*
 * Runs the fourth hidden-object round of level four with ten objects. Start gives each object its
 * localized word and schedules StartGame after the controller's startGameTime. StartGame builds
 * and shuffles the controller's name-to-word dictionary, shows four words and calls EnableCollider
 * four times. While Variables.startGame is set, Update calls FindHiddenObjects, then Win, then the
 * controller's wrong-answer pause check. Work is gated on GeneralSettings.gameNumberInLevel[5]
 * being 4, and winning raises that number to 5.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

public class LevelFourGameFour : MonoBehaviour {
    public GameControllerLevelFour gameController;
    public GameObject[] hiddenObjectsInThisGame;
    /// <summary>
    /// Key list copied from the shuffled dictionary, used to pick the words for the four item
    /// texts.
    /// </summary>
    private List<string> keys;

    private string clickedOn;
    private string key;
    private string value;
    private string test;
    /// <summary>
    /// Points per find, set to 10000 in Start.
    /// </summary>
    private int pointsPerObject;
    /// <summary>
    /// Holds the bingo animator's layer 0 state from the latest SetBingo call.
    /// </summary>
    AnimatorStateInfo stateInfo;

    void Start() {
        clickedOn = key = value = string.Empty;
        pointsPerObject = 10000;

        // Words are assigned by array index, so the scene array needs at least ten entries in the
        // order these lines expect.
        hiddenObjectsInThisGame[0].GetComponent<HiddenObject>().translatedWord = LanguageManager.mouseTrap;
        hiddenObjectsInThisGame[1].GetComponent<HiddenObject>().translatedWord = LanguageManager.lollipop;
        hiddenObjectsInThisGame[2].GetComponent<HiddenObject>().translatedWord = LanguageManager.lips;
        hiddenObjectsInThisGame[3].GetComponent<HiddenObject>().translatedWord = LanguageManager.lightBulb;
        hiddenObjectsInThisGame[4].GetComponent<HiddenObject>().translatedWord = LanguageManager.mojito;
        hiddenObjectsInThisGame[5].GetComponent<HiddenObject>().translatedWord = LanguageManager.lantern;
        hiddenObjectsInThisGame[6].GetComponent<HiddenObject>().translatedWord = LanguageManager.knife;
        hiddenObjectsInThisGame[7].GetComponent<HiddenObject>().translatedWord = LanguageManager.hourglass;
        hiddenObjectsInThisGame[8].GetComponent<HiddenObject>().translatedWord = LanguageManager.hammer;
        hiddenObjectsInThisGame[9].GetComponent<HiddenObject>().translatedWord = LanguageManager.flute;

        // The delay comes from the controller, and StartGame is looked up by name string.
        Invoke("StartGame", gameController.startGameTime);
    }

    void StartGame() {
        // Setup happens only when this is the fourth game of level four.
        if (GeneralSettings.gameNumberInLevel[5] == 4) {
            Variables.startGame = true;
            for (int i = 0; i < hiddenObjectsInThisGame.Length; i++) {
                // All ten objects are switched to unclickable before the controller's
                // EnableCollider calls.
                hiddenObjectsInThisGame[i].collider2D.enabled = false;
            }
            // Duplicate hiddenObjectName values would make Add throw, so each object needs its own
            // name.
            gameController.hiddenObjectsDictionary = new Dictionary<string, string>(hiddenObjectsInThisGame.Length);
            for (int i = 0; i < hiddenObjectsInThisGame.Length; i++) {
                gameController.hiddenObjectsDictionary.Add(
                    hiddenObjectsInThisGame[i].GetComponent<HiddenObject>().hiddenObjectName,
                    hiddenObjectsInThisGame[i].GetComponent<HiddenObject>().translatedWord);
            }
            gameController.hiddenObjectsDictionary = Randomness.ShuffleStringsDictionary(gameController.hiddenObjectsDictionary);
            // Copying the keys gives the fixed order needed for indexing the first four entries.
            keys = new List<string>(gameController.hiddenObjectsDictionary.Keys);
            // Item slots 1 to 4 get the words of shuffled keys 0 to 3.
            gameController.items.item1text.text = gameController.hiddenObjectsDictionary[keys[0]];
            gameController.items.item2text.text = gameController.hiddenObjectsDictionary[keys[1]];
            gameController.items.item3text.text = gameController.hiddenObjectsDictionary[keys[2]];
            gameController.items.item4text.text = gameController.hiddenObjectsDictionary[keys[3]];
            // Called four times, once for each item slot filled above.
            for (int i = 0; i < 4; i++) {
                gameController.EnableCollider();
            }
        }
    }

    void Update() {
        if (Variables.startGame) {
            // Running FindHiddenObjects first lets Win see a find from the same frame.
            FindHiddenObjects();
            Win();
            gameController.PauseGameOnFiveWrongAnswers();
        }
    }

    void Win() {
        // Ten finds end the round, equal to the ten objects given words in Start.
        if (GeneralSettings.gameNumberInLevel[5] == 4 && gameController.numberOfHiddenObjects == 10) {
            // With the flag cleared, Update stops calling Win, so the rewards below are paid once.
            Variables.startGame = false;
            Invoke("CallFinishLevelHolder", 1.1f);

            // Moves the saved progress on to game 5; every "== 4" gate here is closed from then
            // on.
            GeneralSettings.gameNumberInLevel[5]++;
            GeneralSettings.coins += GeneralSettings.coinsAddedOnEndOfLevel;
            GeneralSettings.points[5] += gameController.pointsSum;
            PlayerPrefs.SetInt("levelFourGameNumber", GeneralSettings.gameNumberInLevel[5]);
            PlayerPrefs.SetInt("coins", GeneralSettings.coins);
            PlayerPrefs.SetInt("pointsInLevelFour", GeneralSettings.points[5]);
            // Save flushes the three PlayerPrefs values immediately.
            PlayerPrefs.Save();
        }
    }

    void CallFinishLevelHolder() {
        gameController.ResetCombo();
        gameController.menuManager.ShowMenu(gameController.menus.highScoreMenu);
        // The menu method is reached by its name string through SendMessage.
        gameController.scripts.highScoreScript.SendMessage("FinishHolderInHighScoreMenu");
    }

    void FindHiddenObjects() {
        if (GeneralSettings.gameNumberInLevel[5] == 4) {
            // Only a fresh left-button press is handled.
            if (Input.GetMouseButtonDown(0)) {
                clickedOn = gameController.RaycastFunct2D(Input.mousePosition);
                string result = gameController.RaycastFunct2D(Input.mousePosition);
                // Both raycasts use the same screen position; the click proceeds only if their
                // names agree.
                if (clickedOn.Equals(result)) {
                    if (result.Equals("Background")) {
                        // A click on the background is passed to the controller as a wrong answer.
                        gameController.WrongAnswer();
                    }
                    else {
                        if (result.Equals("Buttons")) {
                            // Returning here also skips ComboByTime for this frame.
                            return;
                        }
                        GameObject.Find(result + "/AnimationHolder").animation.Play();
                        SetBingo(result);
                        // The collider goes off so a second click on the same object is not
                        // counted again.
                        GameObject.Find(result).collider2D.enabled = false;
                        gameController.numberOfHiddenObjects += 1;
                        gameController.AddScore(pointsPerObject);

                        key = GameObject.Find(result).GetComponent<HiddenObject>().hiddenObjectName;
                        value = GameObject.Find(result).GetComponent<HiddenObject>().translatedWord;

                        // The name and word identify the found item to the controller's list
                        // update.
                        gameController.ChangeObjectInList(key, value);
                        gameController.FillCombo();
                        gameController.ResetWrongAnswers();
                        gameController.DisableHint();
                    }
                }
            }
            // Combo timing ticks on every frame of this round.
            gameController.ComboByTime();
        }
    }

    void SetBingo(string result) {
        stateInfo = gameController.bingos.bingoAnimator.GetCurrentAnimatorStateInfo(0);
        // An already-running bingo is restarted from time 0 so each find shows it from the
        // beginning.
        if (stateInfo.nameHash == gameController.bingos.bingoStateHash) {
            gameController.bingos.bingoAnimator.Play(gameController.bingos.bingoStateHash, -1, 0f);
        }
        gameController.bingos.bingoAnimator.Play(gameController.bingos.bingoStateHash);
        // Places the bingo effect on the clicked object.
        gameController.bingos.bingo.transform.position = GameObject.Find(result).transform.position;
        // Flags are checked from 2x upward and the first true one sets the text; if none is set,
        // X1 is shown.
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
