/*
 * Runs the sixth hidden-object round of this level, which is active only while slot 8 of
 * GeneralSettings.world2GameNumberInLevel is 6. Start assigns localized words to 32 scene objects
 * and schedules StartGame. StartGame loads them all into gameController.hiddenObjectsDictionary,
 * shuffles it, and then keeps only the first 12 keys in both the key list and the dictionary. The
 * first four of those 12 become the item labels. Update then handles clicks until 12 finds are
 * made. Win pays coins, adds points, saves to PlayerPrefs and opens the high score menu after 1.1
 * seconds.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class ZalnoViaGameSix : MonoBehaviour
{
    // Gamecontroller
    public GameControllerZalnoVia gameController;

    //Hidden objects specific for this game
    public GameObject[] hiddenObjectsInThisGame;

    //Keys as list for getting translated word
    List<string> keys;

    /// <summary>
    /// Holds the result of the first of two raycasts taken at the same mouse position; the click is
    /// handled only when both raycasts agree.
    /// </summary>
    private string clickedOn;
    private string key;
    private string value;
    /// <summary>
    /// Score added through gameController.AddScore for each find, set to 10000 in Start.
    /// </summary>
    int pointsPerObject;

    string changeObjectInList;

    /// <summary>
    /// Base-layer state of the bingo animator, used by SetBingo to tell whether bingo is already
    /// playing.
    /// </summary>
    AnimatorStateInfo stateInfo;
    // Use this for initialization
    void Start()
    {
        clickedOn = string.Empty;
        pointsPerObject = 10000;

        //Set translations
        hiddenObjectsInThisGame[0].GetComponent<HiddenObject>().translatedWord = LanguageManager.redCabbage;
        // Slots 0 to 31 are written by fixed index, so the array must hold at least 32 objects or
        // Start throws IndexOutOfRangeException.
        hiddenObjectsInThisGame[1].GetComponent<HiddenObject>().translatedWord = LanguageManager.radio;
        hiddenObjectsInThisGame[2].GetComponent<HiddenObject>().translatedWord = LanguageManager.plates;
        hiddenObjectsInThisGame[3].GetComponent<HiddenObject>().translatedWord = LanguageManager.peach;
        hiddenObjectsInThisGame[4].GetComponent<HiddenObject>().translatedWord = LanguageManager.orange;
        hiddenObjectsInThisGame[5].GetComponent<HiddenObject>().translatedWord = LanguageManager.onion;
        hiddenObjectsInThisGame[6].GetComponent<HiddenObject>().translatedWord = LanguageManager.mug;
        hiddenObjectsInThisGame[7].GetComponent<HiddenObject>().translatedWord = LanguageManager.melon;
        hiddenObjectsInThisGame[8].GetComponent<HiddenObject>().translatedWord = LanguageManager.rainbowLollipop;
        hiddenObjectsInThisGame[9].GetComponent<HiddenObject>().translatedWord = LanguageManager.corns;
        hiddenObjectsInThisGame[10].GetComponent<HiddenObject>().translatedWord = LanguageManager.knife;
        hiddenObjectsInThisGame[11].GetComponent<HiddenObject>().translatedWord = LanguageManager.juice;
        hiddenObjectsInThisGame[12].GetComponent<HiddenObject>().translatedWord = LanguageManager.jamJar;
        hiddenObjectsInThisGame[13].GetComponent<HiddenObject>().translatedWord = LanguageManager.yellowIceCream;
        hiddenObjectsInThisGame[14].GetComponent<HiddenObject>().translatedWord = LanguageManager.garlic;
        hiddenObjectsInThisGame[15].GetComponent<HiddenObject>().translatedWord = LanguageManager.fryingPan;
        hiddenObjectsInThisGame[16].GetComponent<HiddenObject>().translatedWord = LanguageManager.flower;
        hiddenObjectsInThisGame[17].GetComponent<HiddenObject>().translatedWord = LanguageManager.fish;
        hiddenObjectsInThisGame[18].GetComponent<HiddenObject>().translatedWord = LanguageManager.fan;
        hiddenObjectsInThisGame[19].GetComponent<HiddenObject>().translatedWord = LanguageManager.eggplant;
        hiddenObjectsInThisGame[20].GetComponent<HiddenObject>().translatedWord = LanguageManager.donut;
        hiddenObjectsInThisGame[21].GetComponent<HiddenObject>().translatedWord = LanguageManager.cuttingBoard;
        hiddenObjectsInThisGame[22].GetComponent<HiddenObject>().translatedWord = LanguageManager.espresso;
        hiddenObjectsInThisGame[23].GetComponent<HiddenObject>().translatedWord = LanguageManager.clock;
        hiddenObjectsInThisGame[24].GetComponent<HiddenObject>().translatedWord = LanguageManager.chineseCabbage;
        hiddenObjectsInThisGame[25].GetComponent<HiddenObject>().translatedWord = LanguageManager.cheese;
        hiddenObjectsInThisGame[26].GetComponent<HiddenObject>().translatedWord = LanguageManager.cauliflower;
        hiddenObjectsInThisGame[27].GetComponent<HiddenObject>().translatedWord = LanguageManager.cat;
        hiddenObjectsInThisGame[28].GetComponent<HiddenObject>().translatedWord = LanguageManager.carrots;
        hiddenObjectsInThisGame[29].GetComponent<HiddenObject>().translatedWord = LanguageManager.cookbook;
        hiddenObjectsInThisGame[30].GetComponent<HiddenObject>().translatedWord = LanguageManager.banana;
        hiddenObjectsInThisGame[31].GetComponent<HiddenObject>().translatedWord = LanguageManager.baguette;

        // The delay comes from gameController.startGameTime, and Invoke looks StartGame up by its
        // string name when the delay ends.
        Invoke("StartGame", gameController.startGameTime);
    }

    void StartGame()
    {
        // Game number 6 selects this round. For any other value, this script leaves the shared
        // flag, the dictionary and the labels alone.
        if (GeneralSettings.world2GameNumberInLevel[8] == 6)
        {
            Variables.startGame = true;

            //Disable colliders of objects in this level
            for (int i = 0; i < hiddenObjectsInThisGame.Length; i++)
                hiddenObjectsInThisGame[i].collider2D.enabled = false;

            //Get dictionary with translations
            gameController.hiddenObjectsDictionary = new Dictionary<string, string>(hiddenObjectsInThisGame.Length);
            for (int i = 0; i < hiddenObjectsInThisGame.Length; i++)
            {
                // Every object is added before trimming, so a repeated hiddenObjectName among all
                // 32 throws ArgumentException here, even for an object that would later be
                // dropped.
                gameController.hiddenObjectsDictionary.Add(hiddenObjectsInThisGame[i].GetComponent<HiddenObject>().hiddenObjectName, hiddenObjectsInThisGame[i].GetComponent<HiddenObject>().translatedWord);

            }
            //Shuffle dictionary
            gameController.hiddenObjectsDictionary = Randomness.ShuffleStringsDictionary(gameController.hiddenObjectsDictionary);

            // Built from the shuffled dictionary, so the 12 keys kept below are a random pick of
            // the objects.
            keys = new List<string>(gameController.hiddenObjectsDictionary.Keys);

            //Remove unnecessary items from list and tranlated word dictionary
            // So 12 keys and translations will remain
            for (int i = keys.Count - 1; i >= 12; i--)
                keys.RemoveAt(i);

            // With 32 objects, the loop above removes indices 31 down to 12, working from the end
            // so earlier indexes don't shift, and leaves 12 keys. Except then yields the other 20
            // names. With 12 or fewer objects, nothing is removed.
            List<string> itemToRemove = gameController.hiddenObjectsDictionary.Keys.Except(keys).ToList();

            // ToList copies the names first. Removing entries while lazily enumerating the
            // dictionary's own Keys would throw InvalidOperationException.
            foreach (string current in itemToRemove)
                gameController.hiddenObjectsDictionary.Remove(current);

            //Apply translation
            gameController.items.item1text.text = gameController.hiddenObjectsDictionary[keys[0]];
            // Only keys[0] to keys[3] are shown here, out of the 12 that remain.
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
            // This call is not tied to the game number, unlike FindHiddenObjects and Win.
            gameController.PauseGameOnFiveWrongAnswers();
        }
    }

    //Check if all objects were clicked
    void Win()
    {
        // Twelve finds end the round, matching the 12 entries left in the dictionary.
        if (GeneralSettings.world2GameNumberInLevel[8] == 6 && gameController.numberOfHiddenObjects == 12)
        {
            Variables.startGame = false;
            //Sets finish level holder after success
            Invoke("CallFinishLevelHolder", 1.1f);
            // Here the game number is set to 6 rather than incremented, so the value saved below
            // stays 6.
            GeneralSettings.world2GameNumberInLevel[8] = 6;
            GeneralSettings.coins += GeneralSettings.coinsAddedOnEndOfLevel;

            // Add latest (current level) count of points
            GeneralSettings.world2Points[8] += gameController.pointsSum;

            //Save player settings
            PlayerPrefs.SetInt("zalnoViaGameNumber", GeneralSettings.world2GameNumberInLevel[8]);
            // Coins are saved with the total that already includes coinsAddedOnEndOfLevel.
            PlayerPrefs.SetInt("coins", GeneralSettings.coins);

            // Save points
            PlayerPrefs.SetInt("pointsInZalnoVia", GeneralSettings.world2Points[8]);

            // Flushes all three PlayerPrefs values to disk immediately.
            PlayerPrefs.Save();
        }
    }

    // Call holder after success
    void CallFinishLevelHolder()
    {
        // Reset combo images and text after combo is finished
        gameController.ResetCombo();

        gameController.menuManager.ShowMenu(gameController.menus.highScoreMenu);

        // SendMessage resolves FinishHolderInHighScoreMenu by name on that object; with default
        // options, a missing receiver logs an error.
        gameController.scripts.highScoreScript.SendMessage("FinishHolderInHighScoreMenu");
    }

    void FindHiddenObjects()
    {
        if (GeneralSettings.world2GameNumberInLevel[8] == 6)
        {
            // GetMouseButtonDown(0) is true only in the frame the left button goes down.
            if (Input.GetMouseButtonDown(0))
            {
                clickedOn = gameController.RaycastFunct2D(Input.mousePosition);

                string result = gameController.RaycastFunct2D(Input.mousePosition);

                if (clickedOn.Equals(result))
                {
                    // Background is the only name that counts as a wrong answer. Buttons returns
                    // before ComboByTime runs.
                    if (result.Equals("Background"))
                    {
                        gameController.WrongAnswer();
                    }
                    else if (result.Equals("Buttons"))
                        return;
                    else
                    {
                        // The raycast name must match an active GameObject with an AnimationHolder
                        // child, whose legacy Animation is played.
                        GameObject.Find(result + "/AnimationHolder").animation.Play();
                        SetBingo(result);
                        // SetBingo above still finds this object by name, because GameObject.Find
                        // searches active objects whether or not their collider is on.
                        GameObject.Find(result).collider2D.enabled = false;

                        // 1 more hidden object found
                        gameController.numberOfHiddenObjects++;
                        // The counter rises before Win runs later in the same Update, so the
                        // twelfth find is seen at once.
                        gameController.AddScore(pointsPerObject);

                        // The name passed on is the one stored in HiddenObject, not the raycast
                        // string.
                        key = GameObject.Find(result).GetComponent<HiddenObject>().hiddenObjectName;
                        value = GameObject.Find(result).GetComponent<HiddenObject>().translatedWord;

                        gameController.ChangeObjectInList(key, value);

                        // Increment combo by 1
                        gameController.FillCombo();

                        // Called only after a correct find.
                        gameController.ResetWrongAnswers();

                        // Disable pusling hints if wrong answers are 3
                        gameController.DisableHint();
                    }
                }
            }

            // Runs every frame during this round, whether or not there was a click.
            gameController.ComboByTime();
        }
    }

    void SetBingo(string result)
    {

        stateInfo = gameController.bingos.bingoAnimator.GetCurrentAnimatorStateInfo(0);

        if (stateInfo.nameHash == gameController.bingos.bingoStateHash)
        {
            // Restarts bingo from normalized time 0 when it is already playing. The plain Play on
            // the next line would not rewind an active state.
            gameController.bingos.bingoAnimator.Play(gameController.bingos.bingoStateHash, -1, 0.0f);
        }

        gameController.bingos.bingoAnimator.Play(gameController.bingos.bingoStateHash);
        // Bingo is placed at the found object. The first true combo flag, checked from 2x to 6x,
        // picks the label: combo2x and combo5x both set shows X2, and none set shows X1.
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
