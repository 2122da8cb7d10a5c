/*
 * Runs the first hidden-object round of level four with four objects. Start assigns their
 * localized words and schedules StartGame after the controller's startGameTime. StartGame builds
 * and shuffles the controller's name-to-word dictionary and shows its first four words. With only
 * four objects, those four slots show every word in the round. Update then handles clicks, the win
 * check and the wrong-answer pause each frame while Variables.startGame is set, all gated on
 * GeneralSettings.gameNumberInLevel[5] being 1.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

public class LevelFourGameOne : MonoBehaviour {
    public GameControllerLevelFour gameController;
    public GameObject[] hiddenObjectsInThisGame;

    /// <summary>
    /// Keys of the shuffled dictionary, in shuffled order.
    /// </summary>
    private List<string> keys;

    private string clickedOn;
    private string key;
    private string value;
    private string test;
    /// <summary>
    /// Points given for each find; Start sets 10000.
    /// </summary>
    private int pointsPerObject;
    /// <summary>
    /// Bingo animator state read in SetBingo to detect a replay.
    /// </summary>
    AnimatorStateInfo stateInfo;

	void Start () {
        clickedOn = key = value = string.Empty;
        pointsPerObject = 10000;

        // The array needs at least four entries, and each index receives a fixed word.
        hiddenObjectsInThisGame[0].GetComponent<HiddenObject>().translatedWord = LanguageManager.blueberry;
        hiddenObjectsInThisGame[1].GetComponent<HiddenObject>().translatedWord = LanguageManager.bird;
        hiddenObjectsInThisGame[2].GetComponent<HiddenObject>().translatedWord = LanguageManager.baguette;
        hiddenObjectsInThisGame[3].GetComponent<HiddenObject>().translatedWord = LanguageManager.avocado;

        // StartGame is called by name after the controller's start delay.
        Invoke("StartGame", gameController.startGameTime);
    }

    void StartGame() {
        // Setup runs only for the first game of level four.
        if (GeneralSettings.gameNumberInLevel[5] == 1) {
            Variables.startGame = true;
            for (int i = 0; i < hiddenObjectsInThisGame.Length; i++) {
                // Colliders are reset to off before the controller's EnableCollider calls.
                hiddenObjectsInThisGame[i].collider2D.enabled = false;
            }
            // hiddenObjectName values must be unique or Add throws.
            gameController.hiddenObjectsDictionary = new Dictionary<string, string>(hiddenObjectsInThisGame.Length);
            for (int i = 0; i < hiddenObjectsInThisGame.Length; i++) {
                gameController.hiddenObjectsDictionary.Add(
                    hiddenObjectsInThisGame[i].GetComponent<HiddenObject>().hiddenObjectName,
                    hiddenObjectsInThisGame[i].GetComponent<HiddenObject>().translatedWord);
            }
            // The shuffle decides the order in which the four words fill the item slots.
            gameController.hiddenObjectsDictionary = Randomness.ShuffleStringsDictionary(gameController.hiddenObjectsDictionary);
            keys = new List<string>(gameController.hiddenObjectsDictionary.Keys);
            // Four keys exist here, so all four objects' words are shown.
            gameController.items.item1text.text = gameController.hiddenObjectsDictionary[keys[0]];
            gameController.items.item2text.text = gameController.hiddenObjectsDictionary[keys[1]];
            gameController.items.item3text.text = gameController.hiddenObjectsDictionary[keys[2]];
            gameController.items.item4text.text = gameController.hiddenObjectsDictionary[keys[3]];
            // One EnableCollider call for each item slot.
            for (int i = 0; i < 4; i++) {
                gameController.EnableCollider();
            }
        }
    }

	void Update () {
        if (Variables.startGame) {
            // The find is handled before Win so it counts toward this frame's win check.
            FindHiddenObjects();
            Win();
            gameController.PauseGameOnFiveWrongAnswers();
        }
	}

    void Win() {
        // All four objects found ends the round.
        if (GeneralSettings.gameNumberInLevel[5] == 1 && gameController.numberOfHiddenObjects == 4) {
            // Stopping Update here keeps the rewards from being granted again.
            Variables.startGame = false;
            Invoke("CallFinishLevelHolder", 1.1f);

            // Advances saved progress to game 2 and closes this component's "== 1" gates.
            GeneralSettings.gameNumberInLevel[5]++;
            GeneralSettings.coins += GeneralSettings.coinsAddedOnEndOfLevel;
            GeneralSettings.points[5] += gameController.pointsSum;
            PlayerPrefs.SetInt("levelFourGameNumber", GeneralSettings.gameNumberInLevel[5]);
            PlayerPrefs.SetInt("coins", GeneralSettings.coins);
            PlayerPrefs.SetInt("pointsInLevelFour", GeneralSettings.points[5]);
            // Flushes progress, coins and points to disk at once.
            PlayerPrefs.Save();
        }
    }

    void CallFinishLevelHolder() {
        gameController.ResetCombo();

        gameController.menuManager.ShowMenu(gameController.menus.highScoreMenu);
        // Relies on the high score script having a method with exactly this name.
        gameController.scripts.highScoreScript.SendMessage("FinishHolderInHighScoreMenu");
    }

    void FindHiddenObjects() {
        if (GeneralSettings.gameNumberInLevel[5] == 1) {
            // Left-button press frames only.
            if (Input.GetMouseButtonDown(0)) {
                clickedOn = gameController.RaycastFunct2D(Input.mousePosition);
                string result = gameController.RaycastFunct2D(Input.mousePosition);
                // Accepted only when both raycasts at the cursor return the same name.
                if (clickedOn.Equals(result)) {
                    if (result.Equals("Background")) {
                        // Background clicks count as misses.
                        gameController.WrongAnswer();
                    }
                    else {
                        if (result.Equals("Buttons")) {
                            // Returning here also skips ComboByTime for this frame.
                            return;
                        }
                        GameObject.Find(result + "/AnimationHolder").animation.Play();
                        SetBingo(result);
                        // Turning off the collider prevents a repeat count for this object.
                        GameObject.Find(result).collider2D.enabled = false;
                        gameController.numberOfHiddenObjects += 1;
                        gameController.AddScore(pointsPerObject);

                        key = GameObject.Find(result).GetComponent<HiddenObject>().hiddenObjectName;
                        value = GameObject.Find(result).GetComponent<HiddenObject>().translatedWord;

                        // The controller receives the found object's name and word.
                        gameController.ChangeObjectInList(key, value);
                        gameController.FillCombo();
                        gameController.ResetWrongAnswers();
                        gameController.DisableHint();
                    }
                }
            }
            // Combo timing runs each frame of this round.
            gameController.ComboByTime();
        }
    }

    void SetBingo(string result) {
        stateInfo = gameController.bingos.bingoAnimator.GetCurrentAnimatorStateInfo(0);
        // A bingo that is still playing is rewound to time 0 before being played again.
        if (stateInfo.nameHash == gameController.bingos.bingoStateHash) {
            gameController.bingos.bingoAnimator.Play(gameController.bingos.bingoStateHash, -1, 0f);
        }
        gameController.bingos.bingoAnimator.Play(gameController.bingos.bingoStateHash);
        gameController.bingos.bingo.transform.position = GameObject.Find(result).transform.position;
        // The lowest true multiplier flag sets the text, defaulting to X1.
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
