/*
 * Runs the fifth hidden-object round of level four. Start gives twelve scene objects their
 * localized words and schedules StartGame after the controller's start delay. StartGame fills the
 * controller's name-to-word dictionary, shuffles it, shows four words in the item slots and calls
 * EnableCollider four times. While Variables.startGame is set, Update handles clicks each frame,
 * checks for the win and lets the controller pause after wrong answers. Setup, click handling and
 * the win check are gated on GeneralSettings.gameNumberInLevel[5] being 5, so they stay idle in
 * other rounds.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

public class LevelFourGameFive : MonoBehaviour {
    public GameControllerLevelFour gameController;
    public GameObject[] hiddenObjectsInThisGame;
    /// <summary>
    /// Snapshot of the shuffled dictionary's keys, read only to fill the four item texts.
    /// </summary>
    private List<string> keys;

    private string clickedOn;
    private string key;
    private string value;
    private string test;
    /// <summary>
    /// Score passed to AddScore for each find; Start sets it to 10000.
    /// </summary>
    private int pointsPerObject;
    /// <summary>
    /// Refreshed on each SetBingo call to see whether the bingo animation is already playing.
    /// </summary>
    AnimatorStateInfo stateInfo;

    void Start() {
        clickedOn = key = value = string.Empty;
        pointsPerObject = 10000;

        // Each word is tied to an array index, so reordering hiddenObjectsInThisGame in the scene
        // changes which object carries which word; indices up to 11 need at least twelve entries.
        hiddenObjectsInThisGame[0].GetComponent<HiddenObject>().translatedWord = LanguageManager.plates;
        hiddenObjectsInThisGame[1].GetComponent<HiddenObject>().translatedWord = LanguageManager.pineapple;
        hiddenObjectsInThisGame[2].GetComponent<HiddenObject>().translatedWord = LanguageManager.redBellPepper;
        hiddenObjectsInThisGame[3].GetComponent<HiddenObject>().translatedWord = LanguageManager.yellowBellPepper;
        hiddenObjectsInThisGame[4].GetComponent<HiddenObject>().translatedWord = LanguageManager.paperPlane;
        hiddenObjectsInThisGame[5].GetComponent<HiddenObject>().translatedWord = LanguageManager.paperClip;
        hiddenObjectsInThisGame[6].GetComponent<HiddenObject>().translatedWord = LanguageManager.pan;
        hiddenObjectsInThisGame[7].GetComponent<HiddenObject>().translatedWord = LanguageManager.palm;
        hiddenObjectsInThisGame[8].GetComponent<HiddenObject>().translatedWord = LanguageManager.mushroom;
        hiddenObjectsInThisGame[9].GetComponent<HiddenObject>().translatedWord = LanguageManager.muffin;
        hiddenObjectsInThisGame[10].GetComponent<HiddenObject>().translatedWord = LanguageManager.mouseTrap;
        hiddenObjectsInThisGame[11].GetComponent<HiddenObject>().translatedWord = LanguageManager.lollipop;

        // Invoke finds StartGame by its name string, so renaming the method stops the round from
        // starting without a compile error.
        Invoke("StartGame", gameController.startGameTime);       
    }

    void StartGame() {
        // Only the fifth game of level four is set up here; in any other round nothing below runs.
        if (GeneralSettings.gameNumberInLevel[5] == 5) {
            Variables.startGame = true;
            for (int i = 0; i < hiddenObjectsInThisGame.Length; i++) {
                // Every object is made unclickable first, before the EnableCollider calls further
                // down run.
                hiddenObjectsInThisGame[i].collider2D.enabled = false;
            }
            // Capacity matches the object count. Add throws if two objects share a
            // hiddenObjectName, so names must be unique.
            gameController.hiddenObjectsDictionary = new Dictionary<string, string>(hiddenObjectsInThisGame.Length);
            for (int i = 0; i < hiddenObjectsInThisGame.Length; i++) {
                gameController.hiddenObjectsDictionary.Add(
                    hiddenObjectsInThisGame[i].GetComponent<HiddenObject>().hiddenObjectName,
                    hiddenObjectsInThisGame[i].GetComponent<HiddenObject>().translatedWord);
            }
            // The shuffled result replaces the controller's dictionary, and its key order decides
            // which words are shown first.
            gameController.hiddenObjectsDictionary = Randomness.ShuffleStringsDictionary(gameController.hiddenObjectsDictionary);
            keys = new List<string>(gameController.hiddenObjectsDictionary.Keys);
            // Reads the words of the first four keys; with fewer than four objects, indexing keys
            // would throw.
            gameController.items.item1text.text = gameController.hiddenObjectsDictionary[keys[0]];
            gameController.items.item2text.text = gameController.hiddenObjectsDictionary[keys[1]];
            gameController.items.item3text.text = gameController.hiddenObjectsDictionary[keys[2]];
            gameController.items.item4text.text = gameController.hiddenObjectsDictionary[keys[3]];
            // One call for each of the four item slots filled above.
            for (int i = 0; i < 4; i++) {
                gameController.EnableCollider();
            }
        }
    }

    void Update() {
        if (Variables.startGame) {
            // Clicks are handled before Win, so a find made this frame already counts toward this
            // frame's win check.
            FindHiddenObjects();
            Win();
            gameController.PauseGameOnFiveWrongAnswers();
        }
    }

    void Win() {
        // Twelve finds end the round, matching the twelve objects given words in Start.
        if (GeneralSettings.gameNumberInLevel[5] == 5 && gameController.numberOfHiddenObjects == 12) {
            // Clearing the flag stops Update right away, so the rewards below are granted once.
            Variables.startGame = false;
            Invoke("CallFinishLevelHolder", 1.1f);

            // Raising the game number from 5 to 6 also shuts every "== 5" gate in this component.
            GeneralSettings.gameNumberInLevel[5]++;
            GeneralSettings.coins += GeneralSettings.coinsAddedOnEndOfLevel;
            GeneralSettings.points[5] += gameController.pointsSum;
            // Progress, coins and points are written and flushed at once, so they survive the app
            // closing.
            PlayerPrefs.SetInt("levelFourGameNumber", GeneralSettings.gameNumberInLevel[5]);
            PlayerPrefs.SetInt("coins", GeneralSettings.coins);
            PlayerPrefs.SetInt("pointsInLevelFour", GeneralSettings.points[5]);
            PlayerPrefs.Save();
        }
    }

    void CallFinishLevelHolder() {
        gameController.ResetCombo();

        gameController.menuManager.ShowMenu(gameController.menus.highScoreMenu);
        // SendMessage calls the method by its name string on the high score script, so that name
        // must match exactly.
        gameController.scripts.highScoreScript.SendMessage("FinishHolderInHighScoreMenu");
    }

    void FindHiddenObjects() {
        if (GeneralSettings.gameNumberInLevel[5] == 5) {
            // Reacts only on the frame the left button goes down.
            if (Input.GetMouseButtonDown(0)) {
                clickedOn = gameController.RaycastFunct2D(Input.mousePosition);
                string result = gameController.RaycastFunct2D(Input.mousePosition);
                // A hit is accepted only when the two raycasts at the same screen position report
                // the same name.
                if (clickedOn.Equals(result)) {
                    if (result.Equals("Background")) {
                        // Clicking empty background counts as a miss.
                        gameController.WrongAnswer();
                    }
                    else {
                        if (result.Equals("Buttons")) {
                            // Returning here also skips ComboByTime for this frame.
                            return;
                        }
                        GameObject.Find(result + "/AnimationHolder").animation.Play();
                        SetBingo(result);
                        // Disabling the collider keeps the same object from being counted twice.
                        GameObject.Find(result).collider2D.enabled = false;
                        gameController.numberOfHiddenObjects += 1;
                        gameController.AddScore(pointsPerObject);

                        key = GameObject.Find(result).GetComponent<HiddenObject>().hiddenObjectName;
                        value = GameObject.Find(result).GetComponent<HiddenObject>().translatedWord;

                        // The found object's name and word go to the controller so it can update
                        // its list.
                        gameController.ChangeObjectInList(key, value);
                        gameController.FillCombo();
                        gameController.ResetWrongAnswers();
                        gameController.DisableHint();
                    }
                }
            }
            // Runs every frame of this round, whether or not anything was clicked.
            gameController.ComboByTime();
        }
    }

    void SetBingo(string result) {
        // If layer 0 is already in the bingo state, it is first restarted from normalized time 0
        // on the default layer (-1), so quick finds replay it.
        stateInfo = gameController.bingos.bingoAnimator.GetCurrentAnimatorStateInfo(0);
        if (stateInfo.nameHash == gameController.bingos.bingoStateHash) {
            gameController.bingos.bingoAnimator.Play(gameController.bingos.bingoStateHash, -1, 0f);
        }
        gameController.bingos.bingoAnimator.Play(gameController.bingos.bingoStateHash);
        // The bingo marker jumps to the position of the found object.
        gameController.bingos.bingo.transform.position = GameObject.Find(result).transform.position;
        // The first true combo flag wins, checked from 2x to 6x: with combo2x and combo4x both set
        // the text is X2, and with none set it is X1.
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
