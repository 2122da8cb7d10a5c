/*
 * Runs one small hidden-object game, active only while GeneralSettings.world2GameNumberInLevel[0]
 * equals 1. Start labels four scene objects with localized words and defers StartGame by the
 * controller's startGameTime; StartGame fills the controller's shuffled name-to-word dictionary
 * and puts its four words on the labels. While the shared Variables.startGame flag is set, Update
 * handles clicks, checks Win and lets the controller pause after wrong answers. Finding all four
 * advances the saved game number to 2, adds coins and points, saves them, and opens the high score
 * menu 1.1 seconds later.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using UnityEngine.UI;

public class LevelSixGameOne : MonoBehaviour {

    /// <summary>
    /// Controller that owns the dictionary, found count, score and combo state for this level.
    /// </summary>
    public GameControllerLevelSix gameController;
    /// <summary>
    /// Needs four entries in this order, each with a HiddenObject component.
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
        // Points per find, passed to AddScore.
        pointsPerObject = 10000;

        hiddenObjectsInThisGame[0].GetComponent<HiddenObject>().translatedWord = LanguageManager.espresso;
        hiddenObjectsInThisGame[1].GetComponent<HiddenObject>().translatedWord = LanguageManager.clock;
        hiddenObjectsInThisGame[2].GetComponent<HiddenObject>().translatedWord = LanguageManager.cherry;
        hiddenObjectsInThisGame[3].GetComponent<HiddenObject>().translatedWord = LanguageManager.baguette;

        // Deferred by name, so StartGame copies the words set above.
        Invoke ("StartGame", gameController.startGameTime);
	}

    private void StartGame()
    {

        // Only game 1 is set up; other saved numbers leave this script idle.
        if(GeneralSettings.world2GameNumberInLevel[0] == 1)
        {
            Variables.startGame = true;


            for (int i = 0; i < hiddenObjectsInThisGame.Length; i++)
            {
                hiddenObjectsInThisGame[i].collider2D.enabled = false;

            }

            // Dictionary.Add throws on a repeated key, so the four hiddenObjectName values must
            // differ.
            gameController.hiddenObjectsDictionary = new Dictionary<string, string>(hiddenObjectsInThisGame.Length);

            for (int i = 0; i < hiddenObjectsInThisGame.Length; i++)
            {

                gameController.hiddenObjectsDictionary.Add(hiddenObjectsInThisGame[i].GetComponent<HiddenObject>().hiddenObjectName, hiddenObjectsInThisGame[i].GetComponent<HiddenObject>().translatedWord);

            }
            // With exactly four objects, keys[0] to keys[3] cover the whole dictionary, so every
            // word is shown at once in shuffled order.
            gameController.hiddenObjectsDictionary = Randomness.ShuffleStringsDictionary(gameController.hiddenObjectsDictionary);
            keys = new List<string>(gameController.hiddenObjectsDictionary.Keys);

            gameController.items.item1text.text = gameController.hiddenObjectsDictionary[keys[0]];
            gameController.items.item2text.text = gameController.hiddenObjectsDictionary[keys[1]];
            gameController.items.item3text.text = gameController.hiddenObjectsDictionary[keys[2]];
            gameController.items.item4text.text = gameController.hiddenObjectsDictionary[keys[3]];

            for (int i = 0; i < 4; i++)
            {
                // Four calls, matching the four labels.
                gameController.EnableCollider();
            }
        }
    }

    private void Update () {
        
		if(Variables.startGame)
        {
            FindHiddenObjects();
            Win();
            gameController.PauseGameOnFiveWrongAnswers();
        }
	}

    private void Win()
    {
        // 4 equals the objects labelled in Start; clearing startGame stops Update from granting
        // rewards again.
        if (GeneralSettings.world2GameNumberInLevel[0] == 1 && gameController.numberOfHiddenObjects == 4)
        {
            Variables.startGame = false;
            Invoke("CallFinishLevelHolder", 1.1f);


            // Moving to game 2 turns off this script's equals-1 checks from then on.
            GeneralSettings.world2GameNumberInLevel[0]++;

            GeneralSettings.coins = GeneralSettings.coins + GeneralSettings.coinsAddedOnEndOfLevel;
            // pointsSum is added to the running total, e.g. 10000 stored plus 40000 earned gives
            // 50000.
            GeneralSettings.world2Points[0] = GeneralSettings.world2Points[0] + gameController.pointsSum;

            // Written under fixed PlayerPrefs keys and saved together.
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
        gameController.scripts.highScoreScript.SendMessage("FinishHolderInHighScoreMenu");
    }

    private void FindHiddenObjects()
    {
        if(GeneralSettings.world2GameNumberInLevel[0] == 1)
        {
            if(Input.GetMouseButtonDown(0))
            {
                // Two raycasts at one position must agree; Background means a wrong answer, and
                // Buttons returns early, skipping ComboByTime that frame.
                clickedOn = gameController.RaycastFunct2D(Input.mousePosition);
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
                        // Other results are taken as the object's scene name; GameObject.Find
                        // needs an active object with an AnimationHolder child and a HiddenObject
                        // component. Disabling its collider stops a second score.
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

            // Runs every frame of this game except after the Buttons return.
            gameController.ComboByTime();
           
        }
    }

    private void SetBingo(string result)
    {
        
        stateInfo = gameController.bingos.bingoAnimator.GetCurrentAnimatorStateInfo(0);

        // A bingo state already playing on layer 0 is rewound to time 0 so each find replays it.
        if(stateInfo.nameHash == gameController.bingos.bingoStateHash)
        {
            gameController.bingos.bingoAnimator.Play(gameController.bingos.bingoStateHash, -1, 0f);
        }
               
        gameController.bingos.bingoAnimator.Play(gameController.bingos.bingoStateHash);

        gameController.bingos.bingo.transform.position = GameObject.Find(result).transform.position;     
                
        // First true flag from 2x upward sets the text; none gives "X1".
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
