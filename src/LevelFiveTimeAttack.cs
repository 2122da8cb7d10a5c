/*
 * Runs a timed hidden-object round. Start gives each scene object its localized word by array
 * position, then defers StartTimeAttackMode by the controller's startGameTime. StartTimeAttackMode
 * builds the controller's shuffled name-to-word dictionary and shows its first four words. From
 * then on Update, gated by the shared Variables.startGame flag, handles clicks in
 * FindHiddenObjects, watches the controller's timer in WinTimeAttack and lets the controller pause
 * after wrong answers. When the timer reads zero the round closes, coins and points are added and
 * saved to PlayerPrefs, and the high score menu opens 1.1 seconds later; all of it needs
 * GeneralSettings.gameNumberInLevel[8] to equal 1.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using UnityEngine.UI;

public class LevelFiveTimeAttack : MonoBehaviour {

    /// <summary>
    /// Shared controller that holds the dictionary, timer, score, combo flags and UI references
    /// this script drives.
    /// </summary>
    public GameControllerLevelFive gameControllerTA;
    /// <summary>
    /// Order matters: Start writes words to indices 0 to 29, so the array needs at least 30
    /// entries, each carrying a HiddenObject component.
    /// </summary>
    public GameObject[] hiddenObjectsInThisGame;

    /// <summary>
    /// Keys of the shuffled dictionary in the order they come out of it; only the first four are
    /// read.
    /// </summary>
    private List<string> keys;
    private string clickedOn;
    private string key;
    private string value;
    private string test;
    /// <summary>
    /// Score handed to AddScore for every found object, set to 10000 in Start.
    /// </summary>
    private int pointsPerObject;
    /// <summary>
    /// Base-layer state of the bingo animator, refreshed on each find in SetBingo.
    /// </summary>
    private AnimatorStateInfo stateInfo;

    private void Start () {
        clickedOn = key = value = string.Empty;
        pointsPerObject = 10000;

        // These words must be in place before StartTimeAttackMode copies translatedWord into the
        // dictionary; the Invoke at the end of Start defers that copy.
        hiddenObjectsInThisGame[0].GetComponent<HiddenObject>().translatedWord = LanguageManager.wineGlass;
        hiddenObjectsInThisGame[1].GetComponent<HiddenObject>().translatedWord = LanguageManager.wineBottles;
        hiddenObjectsInThisGame[2].GetComponent<HiddenObject>().translatedWord = LanguageManager.glasses;
        hiddenObjectsInThisGame[3].GetComponent<HiddenObject>().translatedWord = LanguageManager.spaghettiSpoon;
        hiddenObjectsInThisGame[4].GetComponent<HiddenObject>().translatedWord = LanguageManager.spaghetti;
        hiddenObjectsInThisGame[5].GetComponent<HiddenObject>().translatedWord = LanguageManager.saltAndPepper;
        hiddenObjectsInThisGame[6].GetComponent<HiddenObject>().translatedWord = LanguageManager.gift;
        hiddenObjectsInThisGame[7].GetComponent<HiddenObject>().translatedWord = LanguageManager.piggyBank;
        hiddenObjectsInThisGame[8].GetComponent<HiddenObject>().translatedWord = LanguageManager.parrot;
        hiddenObjectsInThisGame[9].GetComponent<HiddenObject>().translatedWord = LanguageManager.note;
        hiddenObjectsInThisGame[10].GetComponent<HiddenObject>().translatedWord = LanguageManager.necktie;
        hiddenObjectsInThisGame[11].GetComponent<HiddenObject>().translatedWord = LanguageManager.mushroom;
        hiddenObjectsInThisGame[12].GetComponent<HiddenObject>().translatedWord = LanguageManager.moon;
        hiddenObjectsInThisGame[13].GetComponent<HiddenObject>().translatedWord = LanguageManager.milkshake;
        hiddenObjectsInThisGame[14].GetComponent<HiddenObject>().translatedWord = LanguageManager.mascara;
        hiddenObjectsInThisGame[15].GetComponent<HiddenObject>().translatedWord = LanguageManager.lollipop;
        hiddenObjectsInThisGame[16].GetComponent<HiddenObject>().translatedWord = LanguageManager.lipstick;
        hiddenObjectsInThisGame[17].GetComponent<HiddenObject>().translatedWord = LanguageManager.lion;
        hiddenObjectsInThisGame[18].GetComponent<HiddenObject>().translatedWord = LanguageManager.lamp;
        hiddenObjectsInThisGame[19].GetComponent<HiddenObject>().translatedWord = LanguageManager.kiwi;
        hiddenObjectsInThisGame[20].GetComponent<HiddenObject>().translatedWord = LanguageManager.jars;
        hiddenObjectsInThisGame[21].GetComponent<HiddenObject>().translatedWord = LanguageManager.guitar;
        hiddenObjectsInThisGame[22].GetComponent<HiddenObject>().translatedWord = LanguageManager.fruitBasket;
        hiddenObjectsInThisGame[23].GetComponent<HiddenObject>().translatedWord = LanguageManager.fork;
        hiddenObjectsInThisGame[24].GetComponent<HiddenObject>().translatedWord = LanguageManager.donut;
        hiddenObjectsInThisGame[25].GetComponent<HiddenObject>().translatedWord = LanguageManager.cookingGlove;
        hiddenObjectsInThisGame[26].GetComponent<HiddenObject>().translatedWord = LanguageManager.cookingCap;
        hiddenObjectsInThisGame[27].GetComponent<HiddenObject>().translatedWord = LanguageManager.cookies;
        hiddenObjectsInThisGame[28].GetComponent<HiddenObject>().translatedWord = LanguageManager.coffeeGrinder;
        hiddenObjectsInThisGame[29].GetComponent<HiddenObject>().translatedWord = LanguageManager.coffeeCup;

        // Invoke looks the method up by its string name after the given number of seconds, so
        // renaming StartTimeAttackMode breaks this call without a compile error.
        Invoke ("StartTimeAttackMode", gameControllerTA.startGameTime);
	}

    private void StartTimeAttackMode()
    {

        // Setup runs only when the saved game number for index 8 is 1; otherwise this method
        // changes nothing.
        if(GeneralSettings.gameNumberInLevel[8] == 1)
        {
            Variables.startGame = true;


            for (int i = 0; i < hiddenObjectsInThisGame.Length; i++)
            {
                // All colliders start disabled here; FindHiddenObjects also disables an object's
                // collider once it is found.
                hiddenObjectsInThisGame[i].collider2D.enabled = false;

            }

            // Replaces any earlier dictionary, sized to the object count. Dictionary.Add throws on
            // a repeated key, so every hiddenObjectName must be distinct.
            gameControllerTA.hiddenObjectsDictionary = new Dictionary<string, string>(hiddenObjectsInThisGame.Length);

            for (int i = 0; i < hiddenObjectsInThisGame.Length; i++)
            {

                gameControllerTA.hiddenObjectsDictionary.Add(hiddenObjectsInThisGame[i].GetComponent<HiddenObject>().hiddenObjectName, hiddenObjectsInThisGame[i].GetComponent<HiddenObject>().translatedWord);

            }
            // The shuffled dictionary replaces the ordered one, and keys records its key order so
            // keys[0] to keys[3] pick the four words shown first; fewer than four objects makes
            // keys[3] throw.
            gameControllerTA.hiddenObjectsDictionary = Randomness.ShuffleStringsDictionary(gameControllerTA.hiddenObjectsDictionary);
            keys = new List<string>(gameControllerTA.hiddenObjectsDictionary.Keys);

            gameControllerTA.items.item1text.text = gameControllerTA.hiddenObjectsDictionary[keys[0]];
            gameControllerTA.items.item2text.text = gameControllerTA.hiddenObjectsDictionary[keys[1]];
            gameControllerTA.items.item3text.text = gameControllerTA.hiddenObjectsDictionary[keys[2]];
            gameControllerTA.items.item4text.text = gameControllerTA.hiddenObjectsDictionary[keys[3]];

            // EnableCollider is called four times, once per label filled above.
            for (int i = 0; i < 4; i++)
            {
                gameControllerTA.EnableCollider();
            }
        }
    }

    private void Update () {
        
		// Variables.startGame is a static flag shared with other game scripts; WinTimeAttack
		// clears it, which stops all three calls below on later frames.
		if(Variables.startGame)
        {
            FindHiddenObjects();
            WinTimeAttack();
            gameControllerTA.PauseGameOnFiveWrongAnswers();
        }
	}

    private void WinTimeAttack()
    {
        // Exact match on TimeInt: the round ends on the frame the controller's timer reads 0.
        // Clearing startGame right after keeps this block from running again, so rewards are
        // granted once.
        if (GeneralSettings.gameNumberInLevel[8] == 1 && gameControllerTA.TimeInt == 0)
        {
            print ("time int < 0");
            Variables.startGame = false;
            // The high score menu is opened 1.1 seconds later, again invoked by method name.
            Invoke("CallFinishLevelHolder", 1.1f);


            GeneralSettings.gameNumberInLevel[8] = GeneralSettings.gameNumberInLevel[8];

            // Example: 50 coins with coinsAddedOnEndOfLevel of 20 gives 70; pointsSum is added to
            // the running total in points[8], not written over it.
            GeneralSettings.coins = GeneralSettings.coins + GeneralSettings.coinsAddedOnEndOfLevel;
            GeneralSettings.points[8] = GeneralSettings.points[8] + gameControllerTA.pointsSum;

            // Coins and the points total are stored under fixed PlayerPrefs keys and saved
            // together so they persist across sessions.
            PlayerPrefs.SetInt("coins", GeneralSettings.coins);
            PlayerPrefs.SetInt("pointsInLevelFiveTA", GeneralSettings.points[8]);
            PlayerPrefs.Save();


        }
    }


    private void CallFinishLevelHolder()

    {
        // The combo is reset before the menu shows; SendMessage reaches the holder method by its
        // name, so a rename fails only at run time.
        gameControllerTA.ResetCombo();
        gameControllerTA.menuManager.ShowMenu(gameControllerTA.menus.highScoreMenu);
        gameControllerTA.scripts.highScoreScript.SendMessage("FinishHolderInHighScoreMenu");
    }

    private void FindHiddenObjects()
    {
        if(GeneralSettings.gameNumberInLevel[8] == 1)
        {
            // GetMouseButtonDown is true only on the frame the left button goes down, so holding
            // it does not repeat a find.
            if(Input.GetMouseButtonDown(0))
            {
                // RaycastFunct2D yields a string for what lies under the pointer; two calls at the
                // same position are compared, and only a matching pair is handled below.
                clickedOn = gameControllerTA.RaycastFunct2D(Input.mousePosition);
                string result = gameControllerTA.RaycastFunct2D(Input.mousePosition);

                if(clickedOn.Equals(result))
                {
                    // A background hit counts as a wrong answer; the Buttons branch returns early,
                    // which also skips ComboByTime for that frame.
                    if(result.Equals("Background")) //Wrong Answear
                    {
                        gameControllerTA.WrongAnswer();
                    }
                    else if(result.Equals("Buttons")) //Buttons
                    {
                        return;
                    }
                    else
                    {
                        // Any other result is treated as a hidden object's scene name:
                        // GameObject.Find needs an active object of that name with an
                        // AnimationHolder child and a HiddenObject component. Disabling its
                        // collider stops the same object from being found and scored twice.
                        GameObject.Find(result + "/AnimationHolder").animation.Play();
                        SetBingo(result);
                        GameObject.Find(result).collider2D.enabled = false;
                        gameControllerTA.numberOfHiddenObjects++;
                        gameControllerTA.AddScore(pointsPerObject);
                        // Name and word go to ChangeObjectInList, then combo, wrong-answer count
                        // and hint are updated in that order.
                        key = GameObject.Find(result).GetComponent<HiddenObject>().hiddenObjectName;
                        value = GameObject.Find(result).GetComponent<HiddenObject>().translatedWord;
                        gameControllerTA.ChangeObjectInList(key, value);
                        gameControllerTA.FillCombo();
                        gameControllerTA.ResetWrongAnswers();
                        gameControllerTA.DisableHint();
                    }
                }
            }

            // Runs every frame while this game is active, click or not, unless the Buttons branch
            // returned.
            gameControllerTA.ComboByTime();
           
        }
    }

    private void SetBingo(string result)
    {
        
        // If layer 0 is already in the bingo state, it is rewound to normalized time 0 so a quick
        // second find replays it from the start.
        stateInfo = gameControllerTA.bingos.bingoAnimator.GetCurrentAnimatorStateInfo(0);

        if(stateInfo.nameHash == gameControllerTA.bingos.bingoStateHash)
        {
            gameControllerTA.bingos.bingoAnimator.Play(gameControllerTA.bingos.bingoStateHash, -1, 0f);
        }
               
        gameControllerTA.bingos.bingoAnimator.Play(gameControllerTA.bingos.bingoStateHash);

        // The bingo marker is moved to the found object's world position.
        gameControllerTA.bingos.bingo.transform.position = GameObject.Find(result).transform.position;     
                
        // Flags are tested from 2x upward and the first true one sets the text: combo2x false and
        // combo3x true gives "X3"; no flag set gives "X1".
        if(gameControllerTA.combos.combo2x)
        {
            
            gameControllerTA.bingos.bingoMultiplierText.text = "X2";
        }
        else if (gameControllerTA.combos.combo3x)
        {
            
            gameControllerTA.bingos.bingoMultiplierText.text = "X3";
        }
        else if (gameControllerTA.combos.combo4x)
        {
            
            gameControllerTA.bingos.bingoMultiplierText.text = "X4";
        }
        else if (gameControllerTA.combos.combo5x)
        {
           
            gameControllerTA.bingos.bingoMultiplierText.text = "X5";
        }
        else if (gameControllerTA.combos.combo6x)
        {
           
            gameControllerTA.bingos.bingoMultiplierText.text = "X6";
        }
        else
        {
            gameControllerTA.bingos.bingoMultiplierText.text = "X1";
        }
    }

}
