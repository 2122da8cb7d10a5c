/*
 * Runs the time attack mode of level three with thirty-one objects. Unlike the level four rounds,
 * it ends when the controller's TimeInt reaches 0 rather than after a set number of finds, and it
 * does not advance the saved game number. Start assigns localized words and schedules
 * StartTimeAttackMode after the controller's startGameTime. That method fills and shuffles the
 * controller's name-to-word dictionary and shows four words. Update then handles clicks, the
 * timeout check and the wrong-answer pause each frame while Variables.startGame is set. Setup,
 * click handling and the timeout check are gated on GeneralSettings.gameNumberInLevel[4] being 1.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

public class LevelThreeTimeAttack : MonoBehaviour {
    public GameControllerLevelThree gameControllerTA;
    public GameObject[] hiddenObjectsInThisGame;
    /// <summary>
    /// Shuffled dictionary keys, read to choose the four words first shown.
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
    /// Stores the bingo animator's layer 0 state during SetBingo.
    /// </summary>
    AnimatorStateInfo stateInfo;

    void Start() {
        clickedOn = key = value = string.Empty;
        pointsPerObject = 10000;

        // Indices 0 to 30 are written, so the scene array needs at least thirty-one entries in
        // this order.
        hiddenObjectsInThisGame[0].GetComponent<HiddenObject>().translatedWord = LanguageManager.wreath;
        hiddenObjectsInThisGame[1].GetComponent<HiddenObject>().translatedWord = LanguageManager.woodenPlate;
        hiddenObjectsInThisGame[2].GetComponent<HiddenObject>().translatedWord = LanguageManager.wineGlasses;
        hiddenObjectsInThisGame[3].GetComponent<HiddenObject>().translatedWord = LanguageManager.wateringCan;
        hiddenObjectsInThisGame[4].GetComponent<HiddenObject>().translatedWord = LanguageManager.chicken;
        hiddenObjectsInThisGame[5].GetComponent<HiddenObject>().translatedWord = LanguageManager.tshirt;
        hiddenObjectsInThisGame[6].GetComponent<HiddenObject>().translatedWord = LanguageManager.toastBread;
        hiddenObjectsInThisGame[7].GetComponent<HiddenObject>().translatedWord = LanguageManager.whiteTeapot;
        hiddenObjectsInThisGame[8].GetComponent<HiddenObject>().translatedWord = LanguageManager.shipsWheel;
        hiddenObjectsInThisGame[9].GetComponent<HiddenObject>().translatedWord = LanguageManager.scissors;
        hiddenObjectsInThisGame[10].GetComponent<HiddenObject>().translatedWord = LanguageManager.saltAndPepper;
        hiddenObjectsInThisGame[11].GetComponent<HiddenObject>().translatedWord = LanguageManager.rag;
        hiddenObjectsInThisGame[12].GetComponent<HiddenObject>().translatedWord = LanguageManager.rollingPin;
        hiddenObjectsInThisGame[13].GetComponent<HiddenObject>().translatedWord = LanguageManager.orange;
        hiddenObjectsInThisGame[14].GetComponent<HiddenObject>().translatedWord = LanguageManager.mask;
        hiddenObjectsInThisGame[15].GetComponent<HiddenObject>().translatedWord = LanguageManager.knife;
        hiddenObjectsInThisGame[16].GetComponent<HiddenObject>().translatedWord = LanguageManager.magentaTeapot;
        hiddenObjectsInThisGame[17].GetComponent<HiddenObject>().translatedWord = LanguageManager.juice;
        hiddenObjectsInThisGame[18].GetComponent<HiddenObject>().translatedWord = LanguageManager.hamburger;
        hiddenObjectsInThisGame[19].GetComponent<HiddenObject>().translatedWord = LanguageManager.grapes;
        hiddenObjectsInThisGame[20].GetComponent<HiddenObject>().translatedWord = LanguageManager.glasses;
        hiddenObjectsInThisGame[21].GetComponent<HiddenObject>().translatedWord = LanguageManager.garbageCan;
        hiddenObjectsInThisGame[22].GetComponent<HiddenObject>().translatedWord = LanguageManager.fork;
        hiddenObjectsInThisGame[23].GetComponent<HiddenObject>().translatedWord = LanguageManager.fish;
        hiddenObjectsInThisGame[24].GetComponent<HiddenObject>().translatedWord = LanguageManager.fan;
        hiddenObjectsInThisGame[25].GetComponent<HiddenObject>().translatedWord = LanguageManager.recipe;
        hiddenObjectsInThisGame[26].GetComponent<HiddenObject>().translatedWord = LanguageManager.pizza;
        hiddenObjectsInThisGame[27].GetComponent<HiddenObject>().translatedWord = LanguageManager.coffeePot;
        hiddenObjectsInThisGame[28].GetComponent<HiddenObject>().translatedWord = LanguageManager.drum;
        hiddenObjectsInThisGame[29].GetComponent<HiddenObject>().translatedWord = LanguageManager.donut;
        hiddenObjectsInThisGame[30].GetComponent<HiddenObject>().translatedWord = LanguageManager.cookies;
        // Invoke uses the method's name string, so StartTimeAttackMode must keep that exact name.
        Invoke("StartTimeAttackMode", gameControllerTA.startGameTime);
    }

    void StartTimeAttackMode() {
        // Setup runs only when gameNumberInLevel[4] equals 1.
        if (GeneralSettings.gameNumberInLevel[4] == 1) {
            Variables.startGame = true;

            // Every object is made unclickable before the EnableCollider calls below.
            for (int i = 0; i < hiddenObjectsInThisGame.Length; i++) {
                hiddenObjectsInThisGame[i].collider2D.enabled = false;
            }
            // Add throws on a repeated hiddenObjectName, so names must be unique across all
            // thirty-one objects.
            gameControllerTA.hiddenObjectsDictionary = new Dictionary<string, string>(hiddenObjectsInThisGame.Length);
            for (int i = 0; i < hiddenObjectsInThisGame.Length; i++) {
                gameControllerTA.hiddenObjectsDictionary.Add(
                    hiddenObjectsInThisGame[i].GetComponent<HiddenObject>().hiddenObjectName,
                    hiddenObjectsInThisGame[i].GetComponent<HiddenObject>().translatedWord);
            }
            // The shuffled dictionary replaces the controller's, fixing which words are listed
            // first.
            gameControllerTA.hiddenObjectsDictionary = Randomness.ShuffleStringsDictionary(gameControllerTA.hiddenObjectsDictionary);
            keys = new List<string>(gameControllerTA.hiddenObjectsDictionary.Keys);
            // Only the first four of the thirty-one words are shown here.
            gameControllerTA.items.item1text.text = gameControllerTA.hiddenObjectsDictionary[keys[0]];
            gameControllerTA.items.item2text.text = gameControllerTA.hiddenObjectsDictionary[keys[1]];
            gameControllerTA.items.item3text.text = gameControllerTA.hiddenObjectsDictionary[keys[2]];
            gameControllerTA.items.item4text.text = gameControllerTA.hiddenObjectsDictionary[keys[3]];
            // Four calls, one for each item slot just filled.
            for (int i = 0; i < 4; i++) {
                gameControllerTA.EnableCollider();
            }
        }
    }

    void Update() {
        if (Variables.startGame) {
            // Finds are handled before the timeout check in each frame.
            FindHiddenObjects();
            WinTimeAttack();
            gameControllerTA.PauseGameOnFiveWrongAnswers();
        }
    }

    void WinTimeAttack() {
        // The round ends only when TimeInt is exactly 0; the number of objects found plays no part
        // here.
        if (GeneralSettings.gameNumberInLevel[4] == 1 && gameControllerTA.TimeInt == 0) {
            print("time int < 0");
            // Clearing the flag stops Update, so this block and its rewards run once per round.
            Variables.startGame = false;          
            Invoke("CallFinishLevelHolder", 1.1f);

            // The game number is not incremented here, so the same gate value of 1 stays in force
            // for later plays of this mode.
            GeneralSettings.coins += GeneralSettings.coinsAddedOnEndOfLevel;
            GeneralSettings.points[4] += gameControllerTA.pointsSum;
            PlayerPrefs.SetInt("coins", GeneralSettings.coins);
            // Time attack points are kept under their own key, separate from other levels.
            PlayerPrefs.SetInt("pointsInLevelThreeTA", GeneralSettings.points[4]);
            // Writes the coins and points to disk immediately.
            PlayerPrefs.Save();
        }
    }

    void CallFinishLevelHolder() {
        gameControllerTA.ResetCombo();

        gameControllerTA.menuManager.ShowMenu(gameControllerTA.menus.highScoreMenu);
        // The high score script must have a method with exactly this name for SendMessage to reach
        // it.
        gameControllerTA.scripts.highScoreScript.SendMessage("FinishHolderInHighScoreMenu");
    }

    void FindHiddenObjects() {
        if (GeneralSettings.gameNumberInLevel[4] == 1) {
            // Only the frame of a left-button press is handled.
            if (Input.GetMouseButtonDown(0)) {
                clickedOn = gameControllerTA.RaycastFunct2D(Input.mousePosition);
                string result = gameControllerTA.RaycastFunct2D(Input.mousePosition);
                // Proceeds only if both raycasts at the cursor give the same name.
                if (clickedOn.Equals(result)) {
                    if (result.Equals("Background")) {
                        // Background clicks are reported as wrong answers.
                        gameControllerTA.WrongAnswer();
                    }
                    else {
                        // Clicks on Buttons or BuyCoins are ignored, and returning here skips
                        // ComboByTime for this frame.
                        if (result.Equals("Buttons") || result.Equals("BuyCoins")) {
                            return;
                        }
                        // Plays the found object's animation on its AnimationHolder child.
                        GameObject.Find(result + "/AnimationHolder").animation.Play();
                        SetBingo(result);
                        // Disabling the collider stops one object from being counted twice.
                        GameObject.Find(result).collider2D.enabled = false;
                        gameControllerTA.numberOfHiddenObjects += 1;
                        // Each find adds pointsPerObject through the controller.
                        gameControllerTA.AddScore(pointsPerObject);

                        key = GameObject.Find(result).GetComponent<HiddenObject>().hiddenObjectName;
                        value = GameObject.Find(result).GetComponent<HiddenObject>().translatedWord;

                        // The found object's name and word go to the controller for its list
                        // update.
                        gameControllerTA.ChangeObjectInList(key, value);
                        gameControllerTA.FillCombo();
                        gameControllerTA.ResetWrongAnswers();
                        gameControllerTA.DisableHint();
                    }
                }
            }
            // Combo timing advances every frame while this mode's gate is open.
            gameControllerTA.ComboByTime();
        }
    }

    void SetBingo(string result) {
        stateInfo = gameControllerTA.bingos.bingoAnimator.GetCurrentAnimatorStateInfo(0);
        // If the bingo state is already playing on layer 0, it is rewound to normalized time 0 on
        // the default layer so a quick second find replays it from the start.
        if (stateInfo.nameHash == gameControllerTA.bingos.bingoStateHash) {
            gameControllerTA.bingos.bingoAnimator.Play(gameControllerTA.bingos.bingoStateHash, -1, 0f);
        }
        gameControllerTA.bingos.bingoAnimator.Play(gameControllerTA.bingos.bingoStateHash);
        // The bingo effect is placed at the found object's position.
        gameControllerTA.bingos.bingo.transform.position = GameObject.Find(result).transform.position;
        // Flags are checked from 2x up to 6x and the first true one sets the text: combo3x and
        // combo5x both set gives X3, and none set gives X1.
        if (gameControllerTA.combos.combo2x) {
            gameControllerTA.bingos.bingoMultiplierText.text = "X2";
        }
        else if (gameControllerTA.combos.combo3x) {
            gameControllerTA.bingos.bingoMultiplierText.text = "X3";
        }
        else if (gameControllerTA.combos.combo4x) {
            gameControllerTA.bingos.bingoMultiplierText.text = "X4";
        }
        else if (gameControllerTA.combos.combo5x) {
            gameControllerTA.bingos.bingoMultiplierText.text = "X5";
        }
        else if (gameControllerTA.combos.combo6x) {
            gameControllerTA.bingos.bingoMultiplierText.text = "X6";
        }
        else {
            gameControllerTA.bingos.bingoMultiplierText.text = "X1";
        }
    }
}
