/*
 * Runs one hidden-object game of a level, active only while
 * GeneralSettings.world2GameNumberInLevel[0] equals 5. Start gives twelve scene objects their
 * localized words by array index and defers StartGame by the controller's startGameTime; StartGame
 * fills the controller's shuffled name-to-word dictionary and shows its first four words. Update,
 * gated by the shared Variables.startGame flag, handles clicks in FindHiddenObjects, checks Win
 * and lets the controller pause after wrong answers. Once twelve objects are found, Win advances
 * the stored game number, adds coins and points, saves them, and opens the high score menu 1.1
 * seconds later.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using UnityEngine.UI;

public class LevelSixGameFive : MonoBehaviour {

    /// <summary>
    /// Controller that holds the dictionary, found count, score, combo flags and UI references used
    /// here.
    /// </summary>
    public GameControllerLevelSix gameController;
    /// <summary>
    /// Needs at least twelve entries in this order, each with a HiddenObject component, since Start
    /// writes indices 0 to 11.
    /// </summary>
    public GameObject[] hiddenObjectsInThisGame;
    private List<string> keys;
    private string clickedOn;
    private string key;
    private string value;
    private string test;
    private int pointsPerObject;
    private AnimatorStateInfo stateInfo;
    
    private void Start () {
        clickedOn = key = value = string.Empty;
        // Each found object adds this many points through AddScore.
        pointsPerObject = 10000;

        hiddenObjectsInThisGame[0].GetComponent<HiddenObject>().translatedWord = LanguageManager.radio;
        hiddenObjectsInThisGame[1].GetComponent<HiddenObject>().translatedWord = LanguageManager.poster;
        hiddenObjectsInThisGame[2].GetComponent<HiddenObject>().translatedWord = LanguageManager.popcorns;
        hiddenObjectsInThisGame[3].GetComponent<HiddenObject>().translatedWord = LanguageManager.plunger;
        hiddenObjectsInThisGame[4].GetComponent<HiddenObject>().translatedWord = LanguageManager.dishes;
        hiddenObjectsInThisGame[5].GetComponent<HiddenObject>().translatedWord = LanguageManager.pizzaBox;
        hiddenObjectsInThisGame[6].GetComponent<HiddenObject>().translatedWord = LanguageManager.magentaIceCream;
        hiddenObjectsInThisGame[7].GetComponent<HiddenObject>().translatedWord = LanguageManager.pie;
        hiddenObjectsInThisGame[8].GetComponent<HiddenObject>().translatedWord = LanguageManager.oliveOil;
        hiddenObjectsInThisGame[9].GetComponent<HiddenObject>().translatedWord = LanguageManager.notebook;
        hiddenObjectsInThisGame[10].GetComponent<HiddenObject>().translatedWord = LanguageManager.note;
        hiddenObjectsInThisGame[11].GetComponent<HiddenObject>().translatedWord = LanguageManager.nailPolish;

        // Invoked by name after startGameTime seconds, so the word assignments above are already
        // in place when StartGame copies them.
        Invoke ("StartGame", gameController.startGameTime);
	}

    private void StartGame()
    {

        // Setup runs only for game 5; any other saved game number leaves this script idle.
        if(GeneralSettings.world2GameNumberInLevel[0] == 5)
        {
            Variables.startGame = true;


            for (int i = 0; i < hiddenObjectsInThisGame.Length; i++)
            {
                hiddenObjectsInThisGame[i].collider2D.enabled = false;

            }

            // Dictionary.Add throws on a repeated key, so each object needs a distinct
            // hiddenObjectName.
            gameController.hiddenObjectsDictionary = new Dictionary<string, string>(hiddenObjectsInThisGame.Length);

            for (int i = 0; i < hiddenObjectsInThisGame.Length; i++)
            {

                gameController.hiddenObjectsDictionary.Add(hiddenObjectsInThisGame[i].GetComponent<HiddenObject>().hiddenObjectName, hiddenObjectsInThisGame[i].GetComponent<HiddenObject>().translatedWord);

            }
            // After shuffling, keys records the key order and keys[0] to keys[3] choose the four
            // words shown first.
            gameController.hiddenObjectsDictionary = Randomness.ShuffleStringsDictionary(gameController.hiddenObjectsDictionary);
            keys = new List<string>(gameController.hiddenObjectsDictionary.Keys);

            gameController.items.item1text.text = gameController.hiddenObjectsDictionary[keys[0]];
            gameController.items.item2text.text = gameController.hiddenObjectsDictionary[keys[1]];
            gameController.items.item3text.text = gameController.hiddenObjectsDictionary[keys[2]];
            gameController.items.item4text.text = gameController.hiddenObjectsDictionary[keys[3]];

            for (int i = 0; i < 4; i++)
            {
                // Called four times, once per label just filled.
                gameController.EnableCollider();
            }
        }
    }

    private void Update () {
        
		if(Variables.startGame)
        {
            FindHiddenObjects();
            // Win runs after the click handling, so the twelfth find is seen on the frame it
            // happens.
            Win();
            gameController.PauseGameOnFiveWrongAnswers();
        }
	}

    private void Win()
    {
        // The target 12 matches the twelve objects set up in Start. Clearing startGame stops
        // Update from calling this again, so rewards are granted once.
        if (GeneralSettings.world2GameNumberInLevel[0] == 5 && gameController.numberOfHiddenObjects == 12)
        {
            Variables.startGame = false;
            Invoke("CallFinishLevelHolder", 1.1f);


            // Moving to game 6 also makes the equals-5 checks in StartGame and FindHiddenObjects
            // false from then on.
            GeneralSettings.world2GameNumberInLevel[0]++;

            GeneralSettings.coins = GeneralSettings.coins + GeneralSettings.coinsAddedOnEndOfLevel;
            // pointsSum is added to the running world2Points[0] total; for example 40000 stored
            // plus 120000 earned saves 160000.
            GeneralSettings.world2Points[0] = GeneralSettings.world2Points[0] + gameController.pointsSum;

            // Game number, coins and points are written under fixed PlayerPrefs keys and saved
            // together.
            PlayerPrefs.SetInt("levelSixGameNumber", GeneralSettings.world2GameNumberInLevel[0]);
            PlayerPrefs.SetInt("coins", GeneralSettings.coins);
            PlayerPrefs.SetInt("pointsInLevelSix", GeneralSettings.world2Points[0]);
            PlayerPrefs.Save();


        }
    }


    private void CallFinishLevelHolder()

    {
        gameController.ResetCombo();
        gameController.menuManager.ShowMenu(gameController.menus.highScoreMenu);
        // SendMessage reaches the holder method by its name, so a rename fails only at run time.
        gameController.scripts.highScoreScript.SendMessage("FinishHolderInHighScoreMenu");
    }

    private void FindHiddenObjects()
    {
        if(GeneralSettings.world2GameNumberInLevel[0] == 5)
        {
            // True only on the press frame, so a held button counts once.
            if(Input.GetMouseButtonDown(0))
            {
                clickedOn = gameController.RaycastFunct2D(Input.mousePosition);
                // Both raycasts use the same pointer position and only a matching pair is handled;
                // a background hit is a wrong answer, and Buttons returns early, skipping
                // ComboByTime for that frame.
                string result = gameController.RaycastFunct2D(Input.mousePosition);

                if(clickedOn.Equals(result))
                {
                    if(result.Equals("Background")) //Wrong Answear
                    {
                        gameController.WrongAnswer();
                    }
                    else if(result.Equals("Buttons")) //Buttons
                    {
                        return;
                    }
                    else
                    {
                        // Other results are taken as an object's scene name; Find needs an active
                        // object of that name with an AnimationHolder child and a HiddenObject
                        // component. Turning its collider off prevents a second find and score for
                        // it.
                        GameObject.Find(result + "/AnimationHolder").animation.Play();
                        SetBingo(result);
                        GameObject.Find(result).collider2D.enabled = false;
                        gameController.numberOfHiddenObjects++;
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

            // Runs every frame of this game unless the Buttons branch returned.
            gameController.ComboByTime();
           
        }
    }

    private void SetBingo(string result)
    {
        
        stateInfo = gameController.bingos.bingoAnimator.GetCurrentAnimatorStateInfo(0);

        // If layer 0 is already in the bingo state, it is rewound to normalized time 0 so each
        // find replays it.
        if(stateInfo.nameHash == gameController.bingos.bingoStateHash)
        {
            gameController.bingos.bingoAnimator.Play(gameController.bingos.bingoStateHash, -1, 0f);
        }
               
        gameController.bingos.bingoAnimator.Play(gameController.bingos.bingoStateHash);

        // The bingo marker is placed on the found object.
        gameController.bingos.bingo.transform.position = GameObject.Find(result).transform.position;     
                
        // Flags are tested from 2x upward and the first true one sets the text; with none set it
        // shows "X1".
        if(gameController.combos.combo2x)
        {
            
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
