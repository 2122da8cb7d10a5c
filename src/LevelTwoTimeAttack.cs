using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// This is the time attack mode of the second level of Whats This: Food.
/// Searching for hidden objects is mouse based so the game can be played
/// on a computer. When the time runs out the high score menu is shown.
/// </summary>
public class LevelTwoTimeAttack : MonoBehaviour 
{
	/// <summary>
	/// The controller that owns the shared dictionary, item texts, combo, hint and score state for
	/// this round; every step below goes through it.
	/// </summary>
	public GameControllerLevelTwo gameControllerTA;
	/// <summary>
	/// Needs at least 27 entries, because Start writes indices 0 to 26 by position; reordering this
	/// array in the scene changes which word each object gets.
	/// </summary>
	public GameObject[] hiddenObjectsInThisGame;
	private List<string> keys;
	private string clickedOn;
	private string key;
	private string value;
	private string test;
	private int pointsPerObject;
    private AnimatorStateInfo stateInfo;
	
	private void Start()
	{
		// The test field is never assigned or read here.
		clickedOn = key = value = string.Empty;
        pointsPerObject = 10000;
        
        // Each slot gets its word by fixed index, so the array order in the inspector must match
        // this list; a shorter array throws on the first missing index.
        hiddenObjectsInThisGame[0].GetComponent<HiddenObject>().translatedWord = LanguageManager.fish;
        hiddenObjectsInThisGame[1].GetComponent<HiddenObject>().translatedWord = LanguageManager.glass;
        hiddenObjectsInThisGame[2].GetComponent<HiddenObject>().translatedWord = LanguageManager.hamburger;
        hiddenObjectsInThisGame[3].GetComponent<HiddenObject>().translatedWord = LanguageManager.honey;
        hiddenObjectsInThisGame[4].GetComponent<HiddenObject>().translatedWord = LanguageManager.iceCream;
        hiddenObjectsInThisGame[5].GetComponent<HiddenObject>().translatedWord = LanguageManager.coffeeMachine;
        hiddenObjectsInThisGame[6].GetComponent<HiddenObject>().translatedWord = LanguageManager.teapot;
        hiddenObjectsInThisGame[7].GetComponent<HiddenObject>().translatedWord = LanguageManager.knife;
        hiddenObjectsInThisGame[8].GetComponent<HiddenObject>().translatedWord = LanguageManager.corn;
        hiddenObjectsInThisGame[9].GetComponent<HiddenObject>().translatedWord = LanguageManager.ladybug;
        hiddenObjectsInThisGame[10].GetComponent<HiddenObject>().translatedWord = LanguageManager.muffin;
        hiddenObjectsInThisGame[11].GetComponent<HiddenObject>().translatedWord = LanguageManager.mushroom;
        hiddenObjectsInThisGame[12].GetComponent<HiddenObject>().translatedWord = LanguageManager.olives;
        hiddenObjectsInThisGame[13].GetComponent<HiddenObject>().translatedWord = LanguageManager.pans;
        hiddenObjectsInThisGame[14].GetComponent<HiddenObject>().translatedWord = LanguageManager.paw;
        hiddenObjectsInThisGame[15].GetComponent<HiddenObject>().translatedWord = LanguageManager.yellowPepper;
        hiddenObjectsInThisGame[16].GetComponent<HiddenObject>().translatedWord = LanguageManager.pi;
        hiddenObjectsInThisGame[17].GetComponent<HiddenObject>().translatedWord = LanguageManager.pizza;
        hiddenObjectsInThisGame[18].GetComponent<HiddenObject>().translatedWord = LanguageManager.plates;
        hiddenObjectsInThisGame[19].GetComponent<HiddenObject>().translatedWord = LanguageManager.redPepper;
        hiddenObjectsInThisGame[20].GetComponent<HiddenObject>().translatedWord = LanguageManager.rollingPin;
        hiddenObjectsInThisGame[21].GetComponent<HiddenObject>().translatedWord = LanguageManager.roses;
        hiddenObjectsInThisGame[22].GetComponent<HiddenObject>().translatedWord = LanguageManager.rag;
        hiddenObjectsInThisGame[23].GetComponent<HiddenObject>().translatedWord = LanguageManager.scale;
        hiddenObjectsInThisGame[24].GetComponent<HiddenObject>().translatedWord = LanguageManager.seashell;
        hiddenObjectsInThisGame[25].GetComponent<HiddenObject>().translatedWord = LanguageManager.spoon;
        hiddenObjectsInThisGame[26].GetComponent<HiddenObject>().translatedWord = LanguageManager.turkey;
        
        // The round is delayed by the controller's start time, and StartTimeAttackMode still
        // checks that this is game 1 of level 2 before doing anything.
        Invoke("StartTimeAttackMode", gameControllerTA.startGameTime);
    }

    private void StartTimeAttackMode()
    {
        // Several game scripts can sit in one scene, so only the one whose number matches the
        // saved game number starts the round.
        if (GeneralSettings.gameNumberInLevel[2] == 1)
        {
            Variables.startGame = true;
            for (int i = 0; i < hiddenObjectsInThisGame.Length; i++)
            {
                // All colliders start off so that only the objects EnableCollider picks can be
                // clicked.
                hiddenObjectsInThisGame[i].collider2D.enabled = false;
            }
            
            // Create a dictionary with keys - actual objects and values - hidden words 
            gameControllerTA.hiddenObjectsDictionary = new Dictionary<string, string>(hiddenObjectsInThisGame.Length);
            for (int i = 0; i < hiddenObjectsInThisGame.Length; i++)
            {
                // Add throws on a duplicate key, so every hidden object needs a unique
                // hiddenObjectName.
                gameControllerTA.hiddenObjectsDictionary.Add(hiddenObjectsInThisGame[i].GetComponent<HiddenObject>().hiddenObjectName, hiddenObjectsInThisGame[i].GetComponent<HiddenObject>().translatedWord);
            }

            // Shuffle the keys in dictionary
            gameControllerTA.hiddenObjectsDictionary = Randomness.ShuffleStringsDictionary(gameControllerTA.hiddenObjectsDictionary);

            // Create list of keys and fill it with the shuffled keys
            keys = new List<string>(gameControllerTA.hiddenObjectsDictionary.Keys);

            // Display random words on the items in the item selection box
            gameControllerTA.items.item1text.text = gameControllerTA.hiddenObjectsDictionary[keys[0]];
            // Reading keys 0 to 3 needs at least four entries in the dictionary, or this throws.
            gameControllerTA.items.item2text.text = gameControllerTA.hiddenObjectsDictionary[keys[1]];
            gameControllerTA.items.item3text.text = gameControllerTA.hiddenObjectsDictionary[keys[2]];
            gameControllerTA.items.item4text.text = gameControllerTA.hiddenObjectsDictionary[keys[3]];

            // Enable collider for four random objects
            for (int i = 0; i < 4; i++)
            {
                // Called four times, once for each of the four item texts filled above.
                gameControllerTA.EnableCollider();
            }
        }
    }

	private void Update()
	{
        // Stays false until StartTimeAttackMode runs, so clicks made during the start delay are
        // ignored.
        if (Variables.startGame == true)
		{
			FindHiddenObjects();
			WinTimeAttack();
            gameControllerTA.PauseGameOnFiveWrongAnswers();
		}
	}

	// When the time runs out the high score menu appears
    private void WinTimeAttack()
	{
        // This round ends on time rather than on the found count; an exact compare to 0 needs
        // TimeInt to land on 0 and not skip past it.
        if (GeneralSettings.gameNumberInLevel[2] == 1 && gameControllerTA.TimeInt == 0)
        {
            print("time int < 0");
            // Cleared first so Update stops calling this method, which would otherwise add coins
            // and points on every frame while TimeInt stays 0.
            Variables.startGame = false;

            //Load the next game
            Invoke("CallFinishLevelHolder", 1.1f);

            //Save Game
            GeneralSettings.gameNumberInLevel[2] = GeneralSettings.gameNumberInLevel[2];
            // Coins and points are added to the saved totals, not replaced, so each finished round
            // adds to them.
            GeneralSettings.coins += GeneralSettings.coinsAddedOnEndOfLevel;
            GeneralSettings.points[2] += gameControllerTA.pointsSum;
            PlayerPrefs.SetInt("coins", GeneralSettings.coins);
            PlayerPrefs.SetInt("pointsInLevelTwoTA", GeneralSettings.points[2]);
            PlayerPrefs.Save();
        }
	}

    /// <summary>
    /// Runs 1.1 seconds after the round ends, which leaves time for the last animation before the
    /// menu appears.
    /// </summary>
    private void CallFinishLevelHolder()
    {
        gameControllerTA.ResetCombo();
        gameControllerTA.menuManager.ShowMenu(gameControllerTA.menus.highScoreMenu);
        gameControllerTA.scripts.highScoreScript.SendMessage("FinishHolderInHighScoreMenu");
    }

    // Find Hidden Objects
    private void FindHiddenObjects()
    {
        // The same game check as in StartTimeAttackMode, so input only counts for the active game.
        if (GeneralSettings.gameNumberInLevel[2] == 1)
        {
            // Check if left mouse button is pressed
            if (Input.GetMouseButtonDown(0))
            {
                //Find clicked on object
                clickedOn = gameControllerTA.RaycastFunct2D(Input.mousePosition);

                // Check if the pressed object is the same as the released object
                string result = gameControllerTA.RaycastFunct2D(Input.mousePosition);
                // Both raycasts use the same mouse position in the same frame, so this compare is
                // always true in the shown code.
                if (clickedOn.Equals(result))
                {
                    // Fail button..if the released object is background (no gameobject) then WrongAnswer
                    if (result.Equals("Background")) // If no gameobject selected
                    {
                        // A click on the background costs a wrong answer;
                        // PauseGameOnFiveWrongAnswers reacts to these.
                        gameControllerTA.WrongAnswer();
                    }
                    else // If there is a gameobject selected
                    {
                        // Just to prevent an error, when buttons selected return
                        if (result.Equals("Buttons") || result.Equals("BuyCoins"))
                        return;

                        // Solve objects are removed, FX is played and give coins collider is removed
                        GameObject.Find(result + "/AnimationHolder").animation.Play();

                        //Run Bingo
                        SetBingo(result);

                        // Disable collider for clicked on gameobject
                        GameObject.Find(result).collider2D.enabled = false;

                        // Remember the number of solved objects
                        gameControllerTA.numberOfHiddenObjects++;

                        // Add score
                        gameControllerTA.AddScore(pointsPerObject);

                        // Change objects in lists (add element to bonus list(because the hidden object is solved), remove element from keys list, 
                        // ...remove element from dictionary, change words and colliders
                        key = GameObject.Find(result).GetComponent<HiddenObject>().hiddenObjectName;
                        value = GameObject.Find(result).GetComponent<HiddenObject>().translatedWord;
                        // The key and value are read from the clicked object so the controller can
                        // take it off the list and show a new word.
                        gameControllerTA.ChangeObjectInList(key, value);

                        // FillCombo comes after AddScore, so the score is added before the combo
                        // for this hit is filled.
                        gameControllerTA.FillCombo();
                        gameControllerTA.ResetWrongAnswers(); // It resets 'wrong answers' if the user clicks on the correct object. So after 5 'wrongs', user clicks on a correct object, in this case I partially reset 'wrong answers'.
                        gameControllerTA.DisableHint(); // If hint is active disable it.
                    }
                }
            }

            // Set Combo For Time Attack Mode
            gameControllerTA.ComboByTime();
        }
    }

    // Sets Bingo on every right click
    private void SetBingo(string result)
    {
            // Layer 0 is read to see whether the bingo state is already playing.
            stateInfo = gameControllerTA.bingos.bingoAnimator.GetCurrentAnimatorStateInfo(0);
            if (stateInfo.nameHash == gameControllerTA.bingos.bingoStateHash)
            {
                // Replaying from normalized time 0 restarts the animation when hits come quickly;
                // Play on its own does not restart a state that is already running.
                gameControllerTA.bingos.bingoAnimator.Play(gameControllerTA.bingos.bingoStateHash, -1, 0f);
            }
            gameControllerTA.bingos.bingoAnimator.Play(gameControllerTA.bingos.bingoStateHash);
            gameControllerTA.bingos.bingo.transform.position = GameObject.Find(result).transform.position;

            // Evaluate which multiplier to show
            if (gameControllerTA.combos.combo2x)
            {
                // The first true flag wins, so if more than one is set the lower multiplier is
                // shown.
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
                // No combo flag set means the base multiplier is shown.
                gameControllerTA.bingos.bingoMultiplierText.text = "X1";
            }
    }
}
