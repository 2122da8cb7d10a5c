/*
 * Runs one play session of a hidden-object round: a count-up clock for level 3, or a 30-second
 * countdown for level 4. Awake resets state, shows only the chosen game object and schedules
 * StartGame 1.25 seconds later, which starts the clock coroutine. While the shared flag
 * Variables.startGame is true, Update drives the hint-inactivity nudge, hint expiry and the
 * wrong-answer timer. Public methods handle a find (FillCombo, AddScore, and ChangeObjectInList,
 * which refills a shown item slot and enables the next hidden object's collider) and a miss
 * (WrongAnswer). Pause, the penalty menu and the coin-video menu all clear startGame and hide the
 * game. The resume paths stop every coroutine before starting a fresh timer, so only one clock
 * runs.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.UI;

public class GameControllerLevelThree : MonoBehaviour
{
    /// <summary>
    /// Scene references assigned in the Inspector; the methods below dereference them without null
    /// checks, so each must be set.
    /// </summary>
    public ScriptsL3 scripts;
    public ItemsL3 items;
    public CombosL3 combos;
    public GamesL3 games;
    public MenusL3 menus;
    public HintL3 hints;
    public BingoL3 bingos;
    public MenuManager menuManager;


    /// <summary>
    /// Clock state shared by both timer coroutines: Playtimer counts playTime up, CountdownTimer
    /// counts timeInt down, and both rewrite minutes and seconds before formatting timeText.
    /// </summary>
    private int playTime, minutes, seconds;
    public Text timeText;

    private GameObject item1, item2, item3, item4;
    private Text item1text, item2text, item3text, item4text;

    [HideInInspector]
    public int pointsSum = 0, numberOfHiddenObjects = 0;
    [HideInInspector]
    public Dictionary<string, string> hiddenObjectsDictionary;
    [HideInInspector]
    public float startGameTime, timerForWrongAnswers = 0;
    bool isWrongAnswer;
    /// <summary>
    /// Incremented by WrongAnswer and compared against 5 by PauseGameOnFiveWrongAnswers.
    /// </summary>
    [HideInInspector]
    public int numberOfWrongAnswers = 0;



	private int timeInt;
	/// <summary>
	/// Seconds left on the level-4 countdown; Awake sets it to 30 and CountdownTimer decrements it
	/// once per second.
	/// </summary>
	public int TimeInt{
		get {
			return timeInt;
		}
		set {
			timeInt = value;
		}
	}



    private void Awake()
    {

        // Stores the current level in PlayerPrefs; Save writes it out at once rather than waiting
        // for application exit.
        PlayerPrefs.SetInt("level", GeneralSettings.currentLevel);
        PlayerPrefs.Save();
        print("game in level " + GeneralSettings.currentLevel + ": " + GeneralSettings.gameNumberInLevel[GeneralSettings.currentLevel]);

        // StartGame runs this many seconds later through the Invoke near the end of this method.
        startGameTime = 1.25f;
        pointsSum = numberOfHiddenObjects = 0;

        items.item1text.text = items.item2text.text = items.item3text.text = items.item4text.text = string.Empty;

        numberOfWrongAnswers = 0;

		//get the hash for a few animations on game/combos, so we can check if they're complete
        bingos.bingoStateHash = Animator.StringToHash("Base Layer.Bingo2Animation");

		//Timer to 30 secs
		timeInt = 30;

		//hints inactivity - have to be same in HintL1/HintL2/... and GameControllerLevelOne/GameControllerLevelTwo/...
		hints.hintDisableTime = 1.5f; //for 1.5 seconds - hint is on
		hints.hintInactivityTime = 10f; //after 10 seconds of inactivity give a hint with an animation
		// Hashes let Animator.Play be called by hash; Hint passes lostCoinsState to replay the
		// coin-loss animation.
		hints.lostCoinsState = Animator.StringToHash("Base Layer.LoseCoins");
		hints.buyCoinsState = Animator.StringToHash("Base Layer.BuyHints");

		//enable/disable menus
		menuManager.disabledObjects = new GameObject[4];
		// The four menus are registered and disabled at once, so none shows during the start
		// delay.
		menuManager.disabledObjects[0] = menus.pauseMenu;
		menuManager.disabledObjects[1] = menus.highScoreMenu;
		menuManager.disabledObjects[2] = menus.penaltyPauseMenu;
		menuManager.disabledObjects[3] = menus.gamePlayMenu;
		menuManager.DisableObject(menus.pauseMenu);
		menuManager.DisableObject(menus.highScoreMenu);
		menuManager.DisableObject(menus.penaltyPauseMenu);
		menuManager.DisableObject(menus.gamePlayMenu);

        //disable game object at start
        games.game1.SetActive(false);
        games.game2.SetActive(false);
        games.game3.SetActive(false);
        games.game4.SetActive(false);
        games.game5.SetActive(false);
        games.game6.SetActive(false);
        games.gameTA.SetActive(false);


        //enable only the game we need and the combos we need to see for our level - do it once
        if (GeneralSettings.currentLevel == 3)
        {
            // Only the slot chosen by gameNumberInLevel[3] is activated, and any other value
            // leaves every game hidden. Level 4 maps only game 1 to gameTA, and any other level
            // activates nothing.
            switch (GeneralSettings.gameNumberInLevel[3])
            {
                case 1:
                    if (games.game1.activeSelf == false)
                    {
                        games.game1.SetActive(true);
                    }
                    break;
                case 2:
                    if (games.game2.activeSelf == false)
                    {
                        games.game2.SetActive(true);
                    }
                    break;
                case 3:
                    if (games.game3.activeSelf == false)
                    {
                        games.game3.SetActive(true);
                    }
                    break;
                case 4:
                    if (games.game4.activeSelf == false)
                    {
                        games.game4.SetActive(true);
                    }
                    break;
                case 5:
                    if (games.game5.activeSelf == false)
                    {
                        games.game5.SetActive(true);
                    }
                    break;
                case 6:
                    if (games.game6.activeSelf == false)
                    {
                        games.game6.SetActive(true);
                    }
                    break;
            }
        }
        else if (GeneralSettings.currentLevel == 4)
        {   
			int gameNo = GeneralSettings.gameNumberInLevel[4];

			if(gameNo == 1){	

				if (games.gameTA.activeSelf == false){
					games.gameTA.SetActive (true);
				}
			}
        }

        // Invoke looks the method up by name, so StartGame must keep that exact name.
        Invoke("StartGame", startGameTime);

		//check for coins
		CheckCoinsForHint ();

        // Swaps menu music for in-game music; WaitForAnimation and BuyCoins swap it back.
        SoundManager.Instance.BackgroundMenuMusicStop();
        SoundManager.Instance.BackgroundMusicPlay();
    }

    private void StartGame()
    {
		menuManager.ShowMenu (menus.gamePlayMenu);

        // Setting this flag is what lets Update and the timer loops run; during the start delay
        // they stay idle.
        Variables.startGame = true;

        //combo reset
        combos.comboFull.fillAmount = 0;
        // Clears all multiplier flags with the bar at 0, so the first find enters FillCombo's
        // start-at-x2 branch.
        combos.combo2x = combos.combo3x = combos.combo4x = combos.combo5x = combos.combo6x = false;

        //timer
        playTime = 0;
        // Count-up state restarts at zero; the countdown keeps timeInt, which Awake set to 30.
        seconds = 0;
        minutes = 0;

		if(GeneralSettings.currentLevel == 3)
		{
        	StartCoroutine(Playtimer());
		}
		else if(GeneralSettings.currentLevel == 4){
			// Shows 00:30 immediately, because CountdownTimer waits a full second before its first
			// redraw.
			timeText.text = string.Format("{0:00}:{1:00}", minutes, 30);
			StartCoroutine(CountdownTimer());
		}

    }

    private void Update()
    {
        // Nothing here advances while startGame is false, so pausing freezes the hint countdowns
        // and the wrong-answer timer.
        if (Variables.startGame)
        {
			//regardless of what happens we must disable hints after a certain time and keep count of how much inactivity goes on
			HintBtnInactivity ();
			DisableHintAfterSeconds ();

            //check timer for wrong answers
            if (isWrongAnswer)
            {
                // Clears isWrongAnswer once the 2 seconds set by WrongAnswer have run out.
                timerForWrongAnswers -= Time.deltaTime;
                if (timerForWrongAnswers <= 0)
                {
                    isWrongAnswer = false;
                }
            }
        }

    }

    /// <summary>
    /// The loop condition is tested only before each wait, so clearing startGame mid-wait still
    /// counts one more second. For example, a playTime of 75 shows 01:15; minutes wrap at 60, so
    /// 3600 shows 00:00.
    /// </summary>
    IEnumerator Playtimer()
    {
        while (Variables.startGame)
        {
            yield return new WaitForSeconds(1);
            playTime++;
            seconds = playTime % 60;
            minutes = (playTime / 60) % 60;
            timeText.text = string.Format("{0:00}:{1:00}", minutes, seconds);
        }
    }

	/// <summary>
	/// While time remains, each second plays the clock sound on the last five ticks, decrements and
	/// redraws. For example, a timeInt of 5 plays the sound, becomes 4 and shows 00:04. At 0 the
	/// else branch repeats every second while startGame stays true, stopping the clock sound and
	/// playing the end sound each time.
	/// </summary>
	IEnumerator CountdownTimer(){
		while (Variables.startGame)
		{
			yield return new WaitForSeconds(1);
			if(timeInt > 0)
			{

				if(timeInt <= 5 && timeInt > 0)
				{
					SoundManager.Instance.ClockPlay();
				}

				timeInt--;
				seconds = timeInt % 60;
				minutes = (timeInt / 60) % 60;
				timeText.text = string.Format("{0:00}:{1:00}", minutes, seconds);

			}
			else{
				// timeInt is 0 here and minutes kept the 0 from the last decrement, so this shows
				// 00:00.
				timeText.text = string.Format("{0:00}:{1:00}", minutes, timeInt);
				SoundManager.Instance.ClockPlayStop();
				SoundManager.Instance.ClockEndPlay();
			}
		}
	}

	//see if we have hint inactivity
	private void HintBtnInactivity(){

		//if we're before 10 seconds, hint is not on and we have enough coins
		if (hints.hintInactivityTime >= 0 && hints.hintOn == false && GeneralSettings.coins >= GeneralSettings.coinsForHint) {
			
			hints.hintInactivityTime -= Time.deltaTime;
			//after that do hint animation every 10 seconds
		} 
		else if (hints.hintOn == false && GeneralSettings.coins >= GeneralSettings.coinsForHint) {
			
			// Reached once the countdown has dropped below zero with coins available and no hint
			// showing: plays the button's attention animation and sound, then rearms the 10
			// seconds.
			hints.buttonHintAnimHolder.animation.Play();
			SoundManager.Instance.SoundHintInactivity();
			hints.hintInactivityTime = 10f;
			
		} 
		//not enough coins - don't do animation
		else if (hints.hintOn == true || GeneralSettings.coins < GeneralSettings.coinsForHint) {
			// While a hint is showing or coins are short, the countdown is held at 10, so it
			// restarts in full once both conditions clear.
			hints.hintInactivityTime = 10f;
		}
	}


	//disable hint after seconds
	private void DisableHintAfterSeconds(){

		//if activated - hint has come up
		if (hints.hintOn) {
			hints.hintDisableTime -= Time.deltaTime;
			if(hints.hintDisableTime <= 0){
				// hintOn is true inside this block, so the toggle sets it to false.
				hints.hintOn = !hints.hintOn;
				// Hides every active object tagged Hint, not only the one HintTheObject placed.
				GameObject[] hintsArray = GameObject.FindGameObjectsWithTag("Hint");
				for (int i = 0; i<hintsArray.Length; i++){
					hintsArray[i].SetActive(false);
				}
				
				// Restores the values Awake set, so the next hint lasts a full 1.5 seconds and the
				// next nudge waits a full 10.
				hints.hintInactivityTime = 10f;
				hints.hintDisableTime = 1.5f;

				//check for coins otherwise hint will come after hintOn becomes false even though there are no coins
				CheckCoinsForHint();
				
			}	
		}
	}



    /// <summary>
    /// Yields at least one frame so the menu's animator has entered its new state, then waits until
    /// layer 0 reaches normalizedTime 1, the end of one play of that state. Only then are the game
    /// objects hidden, so they remain visible while the menu animates in.
    /// </summary>
    public IEnumerator WaitForAnimation(Animator animator)
    {
        do
        {
            yield return null;
        } while (animator.GetCurrentAnimatorStateInfo(0).normalizedTime < 1.0f);

        // gameTA and the level-3 slot picked by gameNumberInLevel[3] are both hidden, whatever the
        // current level.
        games.gameTA.SetActive(false);
        switch (GeneralSettings.gameNumberInLevel[3])
        {
            case 1:
                games.game1.SetActive(false);
                break;
            case 2:
                games.game2.SetActive(false);
                break;
            case 3:
                games.game3.SetActive(false);
                break;
            case 4:
                games.game4.SetActive(false);
                break;
            case 5:
                games.game5.SetActive(false);
                break;
            case 6:
                games.game6.SetActive(false);
                break;
        }

		// Stops the running timer coroutine, which freezes playTime or timeInt until a resume path
		// starts a new one.
		StopAllCoroutines ();
        ResetCombo();
		DisableHint ();

        SoundManager.Instance.BackgroundMusicStop();
        SoundManager.Instance.BackgroundMenuMusicPlay();
        SoundManager.Instance.SoundClickPlay();
    }

    /// <summary>
    /// startGame is cleared together with showing the menu; WaitForAnimation then hides the game
    /// once the menu animation finishes.
    /// </summary>
    public void PauseGame()
    {
		menuManager.ShowMenu (menus.pauseMenu);
        Variables.startGame = false;
        Variables.pauseOn = true;
        StartCoroutine(WaitForAnimation(menus.pauseMenu.GetComponent<Animator>()));
    }

    public void ResumeGame()
    {
        Variables.startGame = true;
        Variables.pauseOn = false;
        // A pause answered within a second leaves its timer and its pending WaitForAnimation
        // running: end them, so only the timer started below runs.
        StopAllCoroutines ();

        //startgame=true
		if(GeneralSettings.currentLevel == 3)
		{
	        // Reactivates the slot that WaitForAnimation or BuyCoins hid; the activeSelf test
	        // skips the call when the slot is already active.
	        switch (GeneralSettings.gameNumberInLevel[3])
	        {
	            case 1:
	                if (games.game1.activeSelf == false)
	                {
	                    games.game1.SetActive(true);
	                }
	                break;
	            case 2:
	                if (games.game2.activeSelf == false)
	                {
	                    games.game2.SetActive(true);
	                }
	                break;
	            case 3:
	                if (games.game3.activeSelf == false)
	                {
	                    games.game3.SetActive(true);
	                }
	                break;
	            case 4:
	                if (games.game4.activeSelf == false)
	                {
	                    games.game4.SetActive(true);
	                }
	                break;
	            case 5:
	                if (games.game5.activeSelf == false)
	                {
	                    games.game5.SetActive(true);
	                }
	                break;
	            case 6:
	                if (games.game6.activeSelf == false)
	                {
	                    games.game6.SetActive(true);
	                }
	                break;
	        }

	        // Playtimer continues from the stored playTime, so the clock carries on rather than
	        // restarting.
	        StartCoroutine(Playtimer());

		}

		else if(GeneralSettings.currentLevel == 4){

			int idGame = GeneralSettings.gameNumberInLevel[4];
			if(idGame == 1){
				if(games.gameTA.activeSelf == false){
					games.gameTA.SetActive(true);
				}
			}
			// CountdownTimer continues from the stored timeInt, so the remaining time is kept
			// across the pause.
			StartCoroutine(CountdownTimer());
		}

        SoundManager.Instance.BackgroundMenuMusicStop();
        SoundManager.Instance.BackgroundMusicPlay();
        SoundManager.Instance.SoundClickPlay();
		menuManager.ShowMenu (menus.gamePlayMenu);
    }

    /// <summary>
    /// Refills the first of the four slots whose text equals value, using an ordinal comparison. If
    /// no slot matches, nothing changes and no collider is enabled.
    /// </summary>
    public void ChangeObjectInList(string key, string value)
    {
        if (items.item1text.text.Equals(value))
        {
            SetAndRemoveText(items.item1text, items.item1AnimHolder);
        }
        else if (items.item2text.text.Equals(value))
        {
            SetAndRemoveText(items.item2text, items.item2AnimHolder);
        }
        else if (items.item3text.text.Equals(value))
        {
            SetAndRemoveText(items.item3text, items.item3AnimHolder);
        }
        else if (items.item4text.text.Equals(value))
        {
            SetAndRemoveText(items.item4text, items.item4AnimHolder);
        }

    }

    /// <summary>
    /// Reads the next entry's value into the slot before EnableCollider removes that same entry, so
    /// this call order matters. When the dictionary is empty, the slot is blanked and plays the
    /// disappear animation instead.
    /// </summary>
    private void SetAndRemoveText(Text itemText, GameObject itemAnimationHolder)
    {
        if (hiddenObjectsDictionary.Count > 0)
        {
            itemText.text = hiddenObjectsDictionary.First().Value;
            itemAnimationHolder.animation.Play("ItemsAnimation");

        }
        else
        {
            itemText.text = string.Empty;
            itemAnimationHolder.animation.Play("ItemsDisapearAnimation");
        }
        EnableCollider();
    }

    /// <summary>
    /// Maps the first entry's key to its scene object name, enables that object's Collider2D so
    /// RaycastFunct2D can hit it and HintTheObject can find it, then removes the entry. For
    /// example, the key "Broom" enables Object_3. An unlisted key enables nothing but is still
    /// removed; if a listed name has no active scene object, Find returns null and the collider
    /// access throws before the removal.
    /// </summary>
    public void EnableCollider()
    {
        if (hiddenObjectsDictionary.Count > 0)
        {
            switch (hiddenObjectsDictionary.First().Key)
            {
                case "Books":
                    GameObject.Find("Object_1").collider2D.enabled = true;
                    break;
                case "Boxing Glove":
                    GameObject.Find("Object_2").collider2D.enabled = true;
                    break;
                case "Broom":
                    GameObject.Find("Object_3").collider2D.enabled = true;
                    break;
                case "Carrots":
                    GameObject.Find("Object_4").collider2D.enabled = true;
                    break;
                case "Cauliflower":
                    GameObject.Find("Object_5").collider2D.enabled = true;
                    break;
                case "Cheese":
                    GameObject.Find("Object_6").collider2D.enabled = true;
                    break;
                case "Chicken Drumsticks":
                    GameObject.Find("Object_7").collider2D.enabled = true;
                    break;
                case "Alarm Clock":
                    GameObject.Find("Object_8").collider2D.enabled = true;
                    break;
                case "Cocktail":
                    GameObject.Find("Object_9").collider2D.enabled = true;
                    break;
                case "Coconut":
                    GameObject.Find("Object_10").collider2D.enabled = true;
                    break;
                case "Cookies":
                    GameObject.Find("Object_11").collider2D.enabled = true;
                    break;
                case "Donut":
                    GameObject.Find("Object_12").collider2D.enabled = true;
                    break;
                case "Drum":
                    GameObject.Find("Object_13").collider2D.enabled = true;
                    break;
                case "Coffee Pot":
                    GameObject.Find("Object_14").collider2D.enabled = true;
                    break;
                case "Pizza":
                    GameObject.Find("Object_15").collider2D.enabled = true;
                    break;
                case "Recipe":
                    GameObject.Find("Object_16").collider2D.enabled = true;
                    break;
                case "Fan":
                    GameObject.Find("Object_17").collider2D.enabled = true;
                    break;
                case "Fish":
                    GameObject.Find("Object_18").collider2D.enabled = true;
                    break;
                case "Fork":
                    GameObject.Find("Object_19").collider2D.enabled = true;
                    break;
                case "Garbage Can":
                    GameObject.Find("Object_20").collider2D.enabled = true;
                    break;
                case "Glasses":
                    GameObject.Find("Object_21").collider2D.enabled = true;
                    break;
                case "Grapes":
                    GameObject.Find("Object_22").collider2D.enabled = true;
                    break;
                case "Hamburger":
                    GameObject.Find("Object_23").collider2D.enabled = true;
                    break;
                case "Juice":
                    GameObject.Find("Object_24").collider2D.enabled = true;
                    break;
                case "Magenta Teapot":
                    GameObject.Find("Object_25").collider2D.enabled = true;
                    break;
                case "Knife":
                    GameObject.Find("Object_26").collider2D.enabled = true;
                    break;
                case "Mask":
                    GameObject.Find("Object_27").collider2D.enabled = true;
                    break;
                case "Orange":
                    GameObject.Find("Object_28").collider2D.enabled = true;
                    break;
                case "Rolling Pin":
                    GameObject.Find("Object_29").collider2D.enabled = true;
                    break;
                case "Rag":
                    GameObject.Find("Object_30").collider2D.enabled = true;
                    break;
                case "Salt and Pepper":
                    GameObject.Find("Object_31").collider2D.enabled = true;
                    break;
                case "Scissors":
                    GameObject.Find("Object_32").collider2D.enabled = true;
                    break;
                case "Ship's Wheel":
                    GameObject.Find("Object_33").collider2D.enabled = true;
                    break;
                case "White Teapot":
                    GameObject.Find("Object_34").collider2D.enabled = true;
                    break;
                case "Toast Bread":
                    GameObject.Find("Object_35").collider2D.enabled = true;
                    break;
                case "T-Shirt":
                    GameObject.Find("Object_36").collider2D.enabled = true;
                    break;
                case "Chicken":
                    GameObject.Find("Object_37").collider2D.enabled = true;
                    break;
                case "Watering Can":
                    GameObject.Find("Object_38").collider2D.enabled = true;
                    break;
                case "Wine Glasses":
                    GameObject.Find("Object_39").collider2D.enabled = true;
                    break;
                case "Wooden Plate":
                    GameObject.Find("Object_40").collider2D.enabled = true;
                    break;
                case "Wreath":
                    GameObject.Find("Object_41").collider2D.enabled = true;
                    break;

            }
            hiddenObjectsDictionary.Remove(hiddenObjectsDictionary.First().Key);
        }
    }

	//we need to know combos for scoring BUT also for other purposes
    public void AddScore(int pointsPerObject)
    {
        // Flags are checked from 2x upward and the first true one sets the multiplier. For
        // example, combo4x with 10 points adds 40; with no flag set, 10 is added.
        if (combos.combo2x)
        {
            pointsSum += 2*pointsPerObject;
        }
        else if (combos.combo3x)
        {
			pointsSum += 3*pointsPerObject;
        }
        else if (combos.combo4x)
        {
			pointsSum += 4*pointsPerObject;
        }
        else if (combos.combo5x)
        {
            pointsSum += 5*pointsPerObject;
        }
        else if (combos.combo6x)
        {
            pointsSum += 6*pointsPerObject;
        }
        else
        {
			pointsSum += 1 * pointsPerObject;
        }

        GeneralSettings.pointsSum = pointsSum;
    }

	//Filling the combo
    public void FillCombo()
    {
        // Each find refills the bar to 1 and advances one step, from x2 up to x6, where it stays.
        // Every step after the first needs the bar to have drained below 1 since the last find, so
        // two finds with no ComboByTime call between them advance only once. With
        // numberOfHiddenObjects at 0 the combo is untouched, but the sound and the hint-timer
        // reset still happen.
        if (numberOfHiddenObjects > 0)
        {

			//start it as x2
            if (combos.comboFull.fillAmount == 0)
            {
                combos.comboFull.fillAmount = 1f;
                combos.combo2x = true;
            }

			//turn x2 into x3 - first click its 33.(33) % then it fills up again to 100%
			else if (combos.comboFull.fillAmount < 1 && combos.combo2x) {

				combos.comboFull.fillAmount = 1f;
				combos.combo2x = false;
				combos.combo3x = true;
			}

			//turn x3 into x4 - first click its 66.(66) % then it fills up again to 100%
			else if (combos.comboFull.fillAmount < 1 && combos.combo3x)
			{
				combos.comboFull.fillAmount = 1f;
				combos.combo2x = combos.combo3x = false;
				combos.combo4x = true;
			}

			else if (combos.comboFull.fillAmount < 1 && combos.combo4x)
			{
				combos.comboFull.fillAmount = 1f;
				combos.combo2x = combos.combo3x = combos.combo4x = false;
				combos.combo5x = true;
			}

			else if (combos.comboFull.fillAmount < 1 && combos.combo5x)
			{
				combos.comboFull.fillAmount = 1f;
				combos.combo2x = combos.combo3x = combos.combo4x = combos.combo5x = false;
				combos.combo6x = true;
			}

			//x6 stays x6 and fills up again to 100%
			else if (combos.comboFull.fillAmount < 1 && combos.combo6x)
			{
				combos.comboFull.fillAmount = 1f;
				combos.combo2x = combos.combo3x = combos.combo4x = combos.combo5x = false;
				combos.combo6x = true;
			}
        }
        SoundManager.Instance.SoundCorrectPlay();

		//if we found the object - restart the timer for the next hint
		hints.hintInactivityTime = 10f;
    }

	//we have a combo###x and we empty it bit by bit over time
	public void ComboByTime()
	{
			//Combo2x will disappear when it's finished! x2 will turn into 1
			if (combos.combo2x) {
					// Drains about a third of the bar per second of frame time, so if this runs
					// every frame, a full bar empties in about 3 seconds. A find before then moves
					// FillCombo to the next multiplier.
					combos.comboFull.fillAmount -= 0.333333f * Time.deltaTime;
					// Image.fillAmount is clamped to the range 0 to 1, so the bar rests at 0 and
					// the next FillCombo starts again at x2.
					if (combos.comboFull.fillAmount <= 0)
						combos.combo2x = combos.combo3x = combos.combo4x = combos.combo5x = combos.combo6x = false;
			}
			//but if we have an x3
			//the problem is that combo2x lingers on
			//we need to rid that
			else if (combos.combo3x) {
					combos.combo2x = false;
					combos.comboFull.fillAmount -= 0.333333f * Time.deltaTime;
					if (combos.comboFull.fillAmount <= 0)
						combos.combo2x = combos.combo3x = combos.combo4x = combos.combo5x = combos.combo6x = false;
			}
			//but if we have an x4
			//the problem is that combo2x AND combo3x lingers on
			//we need to rid that
			else if (combos.combo4x) {
					combos.combo2x = combos.combo3x = false;
					combos.comboFull.fillAmount -= 0.333333f * Time.deltaTime;
					if (combos.comboFull.fillAmount <= 0)
					combos.combo2x = combos.combo3x = combos.combo4x = combos.combo5x = combos.combo6x = false;
			}
			else if (combos.combo5x) {
				combos.combo2x = combos.combo3x = combos.combo4x = false;
				combos.comboFull.fillAmount -= 0.333333f * Time.deltaTime;
				if (combos.comboFull.fillAmount <= 0)
					combos.combo2x = combos.combo3x = combos.combo4x = combos.combo5x = combos.combo6x = false;
			}
			else if (combos.combo6x) {
				combos.combo2x = combos.combo3x = combos.combo4x = combos.combo5x = false;
				combos.comboFull.fillAmount -= 0.333333f * Time.deltaTime;
				if (combos.comboFull.fillAmount <= 0)
					combos.combo2x = combos.combo3x = combos.combo4x = combos.combo5x = combos.combo6x = false;
			}
			else {
				combos.combo2x = combos.combo3x = combos.combo4x = combos.combo5x = false;
			}
	}


    public void WrongAnswer()
    {
        // Arms the 2-second timer that Update counts down.
        isWrongAnswer = true;
        timerForWrongAnswers = 2f;

        // Uses the current pointer position; the marker is placed at its world x and y with z set
        // to 20.
        Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
        Vector3 ray_origin = ray.origin;

        GameObject wrongAnswer = WrongAnswerObjectPooler.instance.GetPooledObject();

        // If the pool is exhausted the method returns here, so no sound, combo reset, hint reset
        // or count update happens.
        if (wrongAnswer == null)
        {
            return;
        }

        wrongAnswer.transform.position = new Vector3(ray_origin.x, ray_origin.y, 20f);
        wrongAnswer.transform.rotation = transform.rotation;
        wrongAnswer.SetActive(true);

        SoundManager.Instance.SoundWrongPlay();

        // Each miss schedules a reset of the count 3 seconds later, and the earliest pending reset
        // zeroes it, so reaching 5 requires the misses to come close together.
        Invoke("NumberOfWrongAnswersReset", 3f);

		//reset the combo
		ResetCombo();

		//as soon as wrong answer - disable hints
		DisableHint();
        
        if (timerForWrongAnswers > 0)
        {
            numberOfWrongAnswers++;
        }
        else
        {
            numberOfWrongAnswers = 0;
            timerForWrongAnswers = 0;
        }
    }

    /// <summary>
    /// Acts only when misses have been counted: zeroes the count and the timer and hides every
    /// active object tagged WrongAnswer.
    /// </summary>
    public void ResetWrongAnswers()
    {
        if (numberOfWrongAnswers > 0)
        {
            numberOfWrongAnswers = 0;
            timerForWrongAnswers = 0;
            GameObject[] wrongAnswerArray = GameObject.FindGameObjectsWithTag("WrongAnswer");
            for (int i = 0; i < wrongAnswerArray.Length; i++)
            {
                wrongAnswerArray[i].SetActive(false);
            }
        }
    }

    public void NumberOfWrongAnswersReset()
    {
        numberOfWrongAnswers = 0;
    }

    public void PauseGameOnFiveWrongAnswers()
    {
        // PauseGame shows the pause menu first, then the penalty menu is shown over it and its
        // script's Start method is invoked again through SendMessage.
        if (numberOfWrongAnswers >= 5)
        {
            PauseGame();
            menuManager.ShowMenu(menus.penaltyPauseMenu);
            scripts.penaltyPauseMenuScript.SendMessage("Start");
        }
    }

    public void ResetCombo()
    {
		combos.combo2x = combos.combo3x = combos.combo4x = combos.combo5x = combos.combo6x = false;
        combos.comboFull.fillAmount = 0;
    }

    /// <summary>
    /// When no hint is showing and coins suffice, the hint cost is deducted and saved, the
    /// coin-loss animation replays from its start and a hint is placed; with too few coins the
    /// coin-video menu opens. The combo is reset on every press, even when a hint is already
    /// showing.
    /// </summary>
    public void Hint()
    {
		//check for status of hint
        if (hints.hintOn == false)
        {
			//if we have enough coins
            if (GeneralSettings.coins >= GeneralSettings.coinsForHint)
            {

				//subtract the coins for a hint and save them
                GeneralSettings.coins -= GeneralSettings.coinsForHint;
                PlayerPrefs.SetInt("coins", GeneralSettings.coins);
                PlayerPrefs.Save();

				//play the animation of substraction
                hints.lostCoinsAnimator.Play(hints.lostCoinsState, -1, 0f);

				//show the hint of an object
                HintTheObject();

            }
			//if we don't have enough coins - go to video for coins menu
            else
            {
				Debug.LogWarning("coins<: ");
                BuyCoins();
            }

            
        }

		//reset the combo every time
		ResetCombo ();
		SoundManager.Instance.SoundClickPlay();
    }

	//show a hint of the first hidden object that can still be found
	//but only if there is one left
	private void HintTheObject()
	{
		//parent object for hiddenobjects
		GameObject hiddenObjects = GameObject.Find ("HiddenObjects");

		//check it for not being null
		if (hiddenObjects != null) {
			// Scans the children of HiddenObjects in order; the first with an enabled Collider2D
			// is the object EnableCollider opened, and the hint is placed at its x and y with z
			// set to 20.
			int maxChildCount = hiddenObjects.transform.childCount;

			//go through the list one at a time
			for (int i = 0; i < maxChildCount; i++) {
				//first hiddenobject we encounter has to be activated
				if (hiddenObjects.transform.GetChild (i).collider2D.enabled) {
					GameObject hint = HintObjectPooler.instance.GetPooledObject ();

					// An empty pool ends the method here, with hintOn still false.
					if (hint == null) {
						return;
					}

					hints.hintOn = true;

					hint.transform.position = new Vector3 (hiddenObjects.transform.GetChild (i).transform.position.x, hiddenObjects.transform.GetChild (i).transform.position.y, 20f);
					hint.transform.rotation = hiddenObjects.transform.GetChild (i).transform.rotation;
					hint.SetActive (true);

					//disable button
					if (hint.activeInHierarchy) {
						// The button stays locked while the hint shows; DisableHint re-enables it,
						// while expiry in DisableHintAfterSeconds does so only when coins suffice.
						DisableBtnHint ();
					}
				
					break;
				}
			}
		} else {
			Debug.LogWarning("hiddenObjects is null: " + hiddenObjects);
		}
	}

	//disable all active hints
	public void DisableHint(){

		// Resets the same timers as hint expiry, hides all tagged hints and re-enables the button
		// without checking coins.
		hints.hintOn = false;
		hints.hintDisableTime = 1.5f;
		hints.hintInactivityTime = 10f;

		//get them into an array from tag
		GameObject[] hintsArray = GameObject.FindGameObjectsWithTag ("Hint");
		if (hintsArray != null) {
			//go over the array
			for (int i = 0; i < hintsArray.Length; i++) {
				//and finally turn the game object off
				hintsArray[i].SetActive(false);
			}
			EnableBtnHint();
		} else {
			
			Debug.LogWarning("hintsArray is null: " + hintsArray);
		}
	}



	//enable the button if there are enough coins to use
	private void CheckCoinsForHint(){
				
		// Only ever enables the button; with too few coins it keeps whatever state it already had.
		if(GeneralSettings.coins >= GeneralSettings.coinsForHint){
			EnableBtnHint();
		}
	}

	//button - interactable = true
	private void EnableBtnHint(){
		
		(hints.btnHint).interactable = true;
	}

	//button - interactable = false
	private void DisableBtnHint(){
		
		(hints.btnHint).interactable = false;
	}



	//pause the game and show the video for coins menu
    private void BuyCoins()
    {

		// Works like a pause: shows the coin-video menu, clears startGame so Update and the timer
		// loops stop, hides the active game, resets the combo and hints, and switches to menu
		// music. A UnityException anywhere in this block is logged and the remaining steps are
		// skipped.
		try{

		menuManager.ShowMenu (menus.videoForCoinsMenu);
                         
        Variables.startGame = false;
        Variables.pauseOn = true;
			
			if(GeneralSettings.currentLevel == 3)
			{
				switch (GeneralSettings.gameNumberInLevel[3])
				{
				case 1:
					if (games.game1.activeSelf == true)
					{
						games.game1.SetActive(false);
					}
					break;
				case 2:
					if (games.game2.activeSelf == true)
					{
						games.game2.SetActive(false);
					}
					break;
				case 3:
					if (games.game3.activeSelf == true)
					{
						games.game3.SetActive(false);
					}
					break;
				case 4:
					if (games.game4.activeSelf == true)
					{
						games.game4.SetActive(false);
					}
					break;
				case 5:
					if (games.game5.activeSelf == true)
					{
						games.game5.SetActive(false);
					}
					break;
				case 6:
					if (games.game6.activeSelf == true)
					{
						games.game6.SetActive(false);
					}
					break;
				}
			

			}
			else if(GeneralSettings.currentLevel == 4){

			int idGame = GeneralSettings.gameNumberInLevel[4];
			if(idGame == 1){
				if(games.gameTA.activeSelf == true){
					games.gameTA.SetActive(false);
				}
			}

			}
				
			ResetCombo ();
			DisableHint ();


        SoundManager.Instance.BackgroundMusicStop();
        SoundManager.Instance.BackgroundMenuMusicPlay();
		SoundManager.Instance.SoundClickPlay();

		}
		catch (UnityException ex){
			Debug.LogError("ex.Message: " + ex.Message);
		}

    }

    public void VideoForCoinsYes()
    {
        // Requests the rewarded video, then resumes as ResumeGame does: stops every coroutine so
        // only one timer runs, reactivates the game, restarts the clock from its stored value, and
        // restores game music and the gameplay menu.
        BannerAndInterstital.Instance.WatcUnityAdsVideoForCoins();

        Variables.startGame = true;
        Variables.pauseOn = false;
        StopAllCoroutines ();

        //startgame=true
		if(GeneralSettings.currentLevel == 3)
		{
	        switch (GeneralSettings.gameNumberInLevel[3])
	        {
	            case 1:
	                if (games.game1.activeSelf == false)
	                {
	                    games.game1.SetActive(true);
	                }
	                break;
	            case 2:
	                if (games.game2.activeSelf == false)
	                {
	                    games.game2.SetActive(true);
	                }
	                break;
	            case 3:
	                if (games.game3.activeSelf == false)
	                {
	                    games.game3.SetActive(true);
	                }
	                break;
	            case 4:
	                if (games.game4.activeSelf == false)
	                {
	                    games.game4.SetActive(true);
	                }
	                break;
	            case 5:
	                if (games.game5.activeSelf == false)
	                {
	                    games.game5.SetActive(true);
	                }
	                break;
	            case 6:
	                if (games.game6.activeSelf == false)
	                {
	                    games.game6.SetActive(true);
	                }
	                break;
	        }

	        StartCoroutine(Playtimer());

		}

		else if(GeneralSettings.currentLevel == 4){

			int idGame = GeneralSettings.gameNumberInLevel[4];
			if(idGame == 1){
				if(games.gameTA.activeSelf == false){
					games.gameTA.SetActive(true);
				}
			}
			StartCoroutine(CountdownTimer());
		}

        SoundManager.Instance.BackgroundMenuMusicStop();
        SoundManager.Instance.BackgroundMusicPlay();
        SoundManager.Instance.SoundClickPlay();
        SoundManager.Instance.SoundClickPlay();
		menuManager.ShowMenu (menus.gamePlayMenu);
    }

    public void VideoForCoinsNo()
    {
        // Same resume sequence as VideoForCoinsYes, without the video request.
        Variables.startGame = true;
        Variables.pauseOn = false;
        StopAllCoroutines ();

        //startgame=true
		if(GeneralSettings.currentLevel == 3)
		{
	        switch (GeneralSettings.gameNumberInLevel[3])
	        {
	            case 1:
	                if (games.game1.activeSelf == false)
	                {
	                    games.game1.SetActive(true);
	                }
	                break;
	            case 2:
	                if (games.game2.activeSelf == false)
	                {
	                    games.game2.SetActive(true);
	                }
	                break;
	            case 3:
	                if (games.game3.activeSelf == false)
	                {
	                    games.game3.SetActive(true);
	                }
	                break;
	            case 4:
	                if (games.game4.activeSelf == false)
	                {
	                    games.game4.SetActive(true);
	                }
	                break;
	            case 5:
	                if (games.game5.activeSelf == false)
	                {
	                    games.game5.SetActive(true);
	                }
	                break;
	            case 6:
	                if (games.game6.activeSelf == false)
	                {
	                    games.game6.SetActive(true);
	                }
	                break;
	        }

	        StartCoroutine(Playtimer());
		}
		else if(GeneralSettings.currentLevel == 4){

			int idGame = GeneralSettings.gameNumberInLevel[4];
			if(idGame == 1){
				if(games.gameTA.activeSelf == false){
					games.gameTA.SetActive(true);
				}
			}
			StartCoroutine(CountdownTimer());
		}
        

        SoundManager.Instance.BackgroundMenuMusicStop();
        SoundManager.Instance.BackgroundMusicPlay();
        SoundManager.Instance.SoundClickPlay();
        SoundManager.Instance.SoundClickPlay();
		menuManager.ShowMenu (menus.gamePlayMenu);
    }

    /// <summary>
    /// Converts a screen point to world space and casts a zero-length ray, which reports the
    /// collider overlapping that point. Disabled colliders are not hit, so a hidden object whose
    /// collider is still off cannot be reported. Returns the hit object's name, or an empty string
    /// when nothing is hit.
    /// </summary>
    public string RaycastFunct2D(Vector3 v)
    {
        Vector3 screenPosition = Camera.main.ScreenToWorldPoint(v);
        Vector2 rayPos = new Vector2(screenPosition.x, screenPosition.y);
        RaycastHit2D hit = Physics2D.Raycast(rayPos, Vector2.zero);

        if (hit.collider != null)
        {
            return hit.transform.name;
        }

        return string.Empty;

    }

}
