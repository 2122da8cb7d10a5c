/*
 * Runs one round of a hidden-object game scene. Awake saves the level, hides every game root and
 * shows the one chosen by GeneralSettings, then after a short Invoke delay StartGame opens the
 * gameplay menu and starts a count-up or count-down timer coroutine. The static flag
 * Variables.startGame gates Update and both timer loops, so the pause, penalty and buy-coins paths
 * clear it and each resume path sets it again, stops all coroutines and starts one fresh timer.
 * Public methods called from outside feed in results: FillCombo steps the combo bar that AddScore
 * uses as a score multiplier, and WrongAnswer spawns a pooled marker and counts toward a penalty
 * pause. A hint costs coins, marks the one object whose collider is enabled, and hides itself
 * again after a short delay.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.SocialPlatforms;
using UnityEngine.UI;

/// <summary>
/// Scene controller that reads and writes the statics in GeneralSettings and Variables and works
/// through the inspector-assigned groups below: game roots, menus, item slots, combo bar and hint
/// button.
/// </summary>
public class GameControllerLevelTwo : MonoBehaviour
{
    #region OBJECTS
    public ScriptsL2 scripts;
    public ItemsL2 items;
    public CombosL2 combos;
    public GamesL2 games;
    public MenusL2 menus;
    public HintL2 hints;
    public BingoL2 bingos;
    public MenuManager menuManager;
    #endregion

    #region VARIABLES

    /// <summary>
    /// playTime counts whole seconds since StartGame in level 1. minutes and seconds are the two
    /// parts written to timeText, and both timers share them.
    /// </summary>
    private int playTime, minutes, seconds;

    public Text timeText;

    private GameObject item1, item2, item3, item4;
    private Text item1text, item2text, item3text, item4text;

    /// <summary>
    /// pointsSum is the running score, copied into GeneralSettings by AddScore.
    /// numberOfHiddenObjects must be above zero for FillCombo to change the combo bar.
    /// </summary>
    [HideInInspector]
    public int pointsSum, numberOfHiddenObjects;

    /// <summary>
    /// Entries are used from First(): SetAndRemoveText shows its value in an item slot, and
    /// EnableCollider maps its key to a scene object and then removes it.
    /// </summary>
    [HideInInspector]
    public Dictionary<string, string> hiddenObjectsDictionary;

    /// <summary>
    /// startGameTime is the Invoke delay before StartGame. timerForWrongAnswers is the number of
    /// seconds left in the window after a wrong answer, and Update counts it down.
    /// </summary>
    [HideInInspector]
    public float startGameTime, timerForWrongAnswers;

    /// <summary>
    /// Set by WrongAnswer and cleared by Update once timerForWrongAnswers reaches zero.
    /// </summary>
    private bool isWrongAnswer;

    /// <summary>
    /// Raised by each WrongAnswer and zeroed by the delayed NumberOfWrongAnswersReset or by
    /// ResetWrongAnswers. PauseGameOnFiveWrongAnswers acts when it reaches 5.
    /// </summary>
    [HideInInspector]
    public int numberOfWrongAnswers;

    /// <summary>
    /// Seconds left in the level-2 countdown. Awake sets it to 30 and CountdownTimer lowers it by
    /// one each second.
    /// </summary>
    private int timeInt;
    public int TimeInt
    {
        get
        {
            return timeInt;
        }
        set
        {
            timeInt = value;
        }
    }
    #endregion

    #region AWAKE

    /// <summary>
    /// Runs before StartGame. It sets up all per-round state, shows only the selected game root and
    /// schedules the start.
    /// </summary>
    void Awake()
    {
        print("GeneralSettings.currentLevel: " + GeneralSettings.currentLevel);
        // Saves the current level under the PlayerPrefs key "level". Save writes it to disk right
        // away rather than waiting for the application to quit.
        PlayerPrefs.SetInt("level", GeneralSettings.currentLevel);
        PlayerPrefs.Save();

        print("game in level " + GeneralSettings.currentLevel + ": " + GeneralSettings.gameNumberInLevel[GeneralSettings.currentLevel]);

        startGameTime = 1.25f;

        // Score and object count start at zero. While the count stays zero, FillCombo does not
        // move the combo bar.
        pointsSum = numberOfHiddenObjects = 0;

        // A chained assignment: all four slot labels become empty, so no item shows before the
        // slots are filled.
        items.item1text.text = items.item2text.text = items.item3text.text = items.item4text.text = string.Empty;

        numberOfWrongAnswers = 0;

        // Animator.StringToHash needs the full "Layer.State" path to match the hashes that
        // Animator state info reports.
        bingos.bingoStateHash = Animator.StringToHash("Base Layer.Bingo2Animation");
        // The countdown length. StartGame writes the first display with a literal 30, so that
        // literal must change together with this value.
        timeInt = 30;

        //HINT BTN ANIM
        hints.hintDisableTime = 1.5f;
        // A hint marker stays visible for 1.5 seconds, and the hint button is nudged after 10
        // seconds of inactivity. DisableHint, DisableHintAfterSeconds and HintBtnInactivity reset
        // these fields to the same literals, so a new timing has to be changed in all of them.
        hints.hintInactivityTime = 10f;
        hints.lostCoinsState = Animator.StringToHash("Base Layer.LoseCoins");
        hints.buyCoinsState = Animator.StringToHash("Base Layer.BuyHints");

        //MENU MANAGER DISABLED OBJECTS
        menuManager.disabledObjects = new GameObject[] { menus.pauseMenu, menus.highScoreMenu, menus.penaltyPauseMenu, menus.gamePlayMenu };

        // All four menus start hidden. StartGame shows the gameplay menu once the delay has
        // passed.
        menuManager.DisableObject(menus.pauseMenu);
        menuManager.DisableObject(menus.highScoreMenu);
        menuManager.DisableObject(menus.penaltyPauseMenu);
        menuManager.DisableObject(menus.gamePlayMenu);

        //DEFAULT ALL GAMES SET TO HIDDEN
        games.game1.SetActive(false);
        // Every root is hidden first, so at most one game is active after the switch below.
        games.game2.SetActive(false);
        games.game3.SetActive(false);
        games.game4.SetActive(false);
        games.game5.SetActive(false);
        games.game6.SetActive(false);
        games.gameTA.SetActive(false);

        // Picks the game root from the level and its entry in gameNumberInLevel. Level 1 maps
        // values 1 to 6 onto game1 to game6, and level 2 maps only value 1 onto gameTA. For
        // example, level 1 with gameNumberInLevel[1] = 4 shows game4. Any other level or value
        // leaves every root hidden.
        switch (GeneralSettings.currentLevel)
        {
            case 1:

                switch (GeneralSettings.gameNumberInLevel[1])
                {
                    case 1:
                        if (!games.game1.activeSelf)
                        {
                            games.game1.SetActive(true);
                        }
                        break;
                    case 2:
                        if (!games.game2.activeSelf)
                        {
                            games.game2.SetActive(true);
                        }
                        break;
                    case 3:
                        if (!games.game3.activeSelf)
                        {
                            games.game3.SetActive(true);
                        }
                        break;
                    case 4:
                        if (!games.game4.activeSelf)
                        {
                            games.game4.SetActive(true);
                        }
                        break;
                    case 5:
                        if (!games.game5.activeSelf)
                        {
                            games.game5.SetActive(true);
                        }
                        break;
                    case 6:
                        if (!games.game6.activeSelf)
                        {
                            games.game6.SetActive(true);
                        }
                        break;
                }
                break;

            case 2:

                switch (GeneralSettings.gameNumberInLevel[2])
                {
                    case 1:
                        if (!games.gameTA.activeSelf)
                        {
                            games.gameTA.SetActive(true);
                        }
                        break;
                }
                break;
            default:
                break;
        }
        // Invoke looks the method up by its string name. Renaming StartGame without changing this
        // string compiles, but the round then never starts. CheckCoinsForHint can only turn the
        // hint button on, never off.
        Invoke("StartGame", startGameTime);
        CheckCoinsForHint();

        // Swaps the menu music for the in-game music.
        SoundManager.Instance.BackgroundMenuMusicStop();
        SoundManager.Instance.BackgroundMusicPlay();
    }
    #endregion

    #region STARTGAME

    /// <summary>
    /// Called by Invoke from Awake. It opens the gate that Update and the timer loops check, then
    /// starts the timer that suits the level.
    /// </summary>
    void StartGame()
    {
        menuManager.ShowMenu(menus.gamePlayMenu);
        Variables.startGame = true;
        // The combo starts empty, so the first FillCombo call moves it to 2x.
        combos.comboFull.fillAmount = 0;
        combos.combo2x = combos.combo3x = combos.combo4x = combos.combo5x = combos.combo6x = false;
        // Both timers show values derived from these counters, so they must start from zero each
        // round.
        playTime = seconds = minutes = 0;
        if (GeneralSettings.currentLevel == 1)
        {
            //Niveou sa coute sekundy
            StartCoroutine(Playtimer());
        }
        else if (GeneralSettings.currentLevel == 2)
        {
            //Text UI sa za tohto stavu zmeni na odratavanie casu
            timeText.text = string.Format("{0:00}:{1:00}", minutes, 30);
            // Level 2 first shows "00:30" and then counts down from timeInt. A level other than 1
            // or 2 gets no timer at all.
            StartCoroutine(CountdownTimer());
        }
    }
    #endregion

    #region UPDATE

    /// <summary>
    /// The hint timers and the wrong-answer window only advance while the round runs. Clearing
    /// Variables.startGame freezes all of them.
    /// </summary>
    void Update()
    {
        if (Variables.startGame)
        {
            HintBtnInactivity();
            DisableHintAfterSeconds();

            if (isWrongAnswer)
            {
                // The window lasts about 2 seconds of frames after WrongAnswer sets it to 2. The
                // flag clears on the first frame that brings it to zero or below.
                timerForWrongAnswers -= Time.deltaTime;

                if (timerForWrongAnswers <= 0)
                {
                    isWrongAnswer = false;
                }
            }
        }
    }

    #endregion

    #region PLAYTIMER
    /// <summary>
    /// Each loop waits one second of scaled game time and then shows the total as mm:ss. For
    /// example, playTime 75 gives seconds 15 and minutes 1, shown as "01:15". Minutes wrap at 60,
    /// so 3600 shows "00:00". The loop ends at the first check after Variables.startGame is
    /// cleared, which can be up to one wait later.
    /// </summary>
    IEnumerator Playtimer()
    {
        while (Variables.startGame)
        {
            yield return new WaitForSeconds(1f);
            playTime++;
            //pretypuj na seconds
            seconds = playTime % 60;
            //pretypuj na minutes
            minutes = (playTime / 60) % 60;

            timeText.text = string.Format("{0:00}:{1:00}", minutes, seconds);
        }
    }
    #endregion

    #region COUNTDOWNTIMER

    /// <summary>
    /// Ticks once per second while the round runs. The clock sound plays when timeInt is between 5
    /// and 1 before it is lowered, so it sounds on the last five ticks, from "00:05" down to
    /// "00:00". For example, 30 becomes 29 and shows "00:29".
    /// </summary>
    IEnumerator CountdownTimer()
    {
        while (Variables.startGame)
        {
            yield return new WaitForSeconds(1f);
            if (timeInt > 0)
            {
                if (timeInt <= 5 && timeInt > 0)
                {
                    SoundManager.Instance.ClockPlay();
                }
                timeInt--;
                //pretypuj na seconds
                seconds = timeInt % 60;
                //pretypuj na minutes
                minutes = (timeInt / 60) % 60;

                timeText.text = string.Format("{0:00}:{1:00}", minutes, seconds);
            }
            else
            {
                // Once timeInt is 0, every later second rewrites "00:00" and plays the clock-stop
                // and clock-end sounds again, for as long as Variables.startGame stays true.
                timeText.text = string.Format("{0:00}:{1:00}", minutes, timeInt);

                SoundManager.Instance.ClockPlayStop();
                SoundManager.Instance.ClockEndPlay();
            }
        }
    }

    #endregion

    #region ENIVROMENT

    /// <summary>
    /// Called every frame from Update and has three outcomes. With no hint showing and enough
    /// coins, it counts down from 10 seconds. Once the count is below zero, the next frame plays
    /// the button animation and sound and restarts the count at 10. While a hint shows or coins are
    /// short, the count is held at 10, so idle time only counts while a hint could be bought.
    /// </summary>
    void HintBtnInactivity()
    {
        if (hints.hintInactivityTime >= 0 && !hints.hintOn && GeneralSettings.coins >= GeneralSettings.coinsForHint)
        {
            hints.hintInactivityTime -= Time.deltaTime;
        }
        else if (!hints.hintOn && GeneralSettings.coins >= GeneralSettings.coinsForHint)
        {
            hints.buttonHintAnimHolder.animation.Play();
            SoundManager.Instance.SoundHintInactivity();
            hints.hintInactivityTime = 10f;
        }
        else if (hints.hintOn || GeneralSettings.coins < GeneralSettings.coinsForHint)
        {
            hints.hintInactivityTime = 10f;
        }
    }

    /// <summary>
    /// Keeps a shown hint for hintDisableTime seconds. hintOn is true on entry, so the toggle
    /// always turns it off. FindGameObjectsWithTag returns only active objects, which are the
    /// markers that need hiding. The button comes back only if coins still cover another hint.
    /// </summary>
    void DisableHintAfterSeconds()
    {
        if (hints.hintOn)
        {
            hints.hintDisableTime -= Time.deltaTime;
            if (hints.hintDisableTime <= 0)
            {
                hints.hintOn = !hints.hintOn;
                GameObject[] hintsArray = GameObject.FindGameObjectsWithTag("Hint");
                for (int j = 0; j < hintsArray.Length; j++)
                    hintsArray[j].SetActive(false);

                hints.hintInactivityTime = 10f;
                hints.hintDisableTime = 1.5f;

                CheckCoinsForHint();
            }
        }

    }

    /// <summary>
    /// Polls layer 0 once per frame until normalizedTime reaches 1, which is the end of one play of
    /// the current state. The first check runs only after a frame has passed. Once the wait is
    /// over, the round is hidden, stopped and reset.
    /// </summary>
    public IEnumerator WaitForAnimation(Animator animator)
    {
        AnimatorStateInfo stateInfo;
        do
        {
            // Wait until next frame
            yield return null;

            // Get current animation info
            stateInfo = animator.GetCurrentAnimatorStateInfo(0);
        }
        // If end time hasn't been reached repeat loop
        while (stateInfo.normalizedTime < 1.0f);

        //DISABLE GAME
        games.gameTA.SetActive(false);
        // gameTA is always hidden. The level-1 root picked by gameNumberInLevel[1] is hidden too,
        // whatever the current level is. The StopAllCoroutines call below ends the running timer,
        // so playTime or timeInt keeps its value until a resume path starts a new timer.
        switch (GeneralSettings.gameNumberInLevel[1])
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

        //Stop all coroutine
        StopAllCoroutines();

        //Reset combos values
        ResetCombo();

        //Reset hint
        DisableHint();

        //Sound manager stuff
        SoundManager.Instance.BackgroundMusicStop();
        SoundManager.Instance.BackgroundMenuMusicPlay();
        SoundManager.Instance.SoundClickPlay();
    }

    #endregion

    #region MENU

    /// <summary>
    /// Clearing Variables.startGame stops Update's timers at once and ends the timer loop after its
    /// current one-second wait. The game root is hidden only after the pause menu's animation has
    /// finished, through WaitForAnimation.
    /// </summary>
    public void PauseGame()
    {
        menuManager.ShowMenu(menus.pauseMenu);

        Variables.startGame = false;
        Variables.pauseOn = true;

        StartCoroutine(WaitForAnimation(menus.pauseMenu.GetComponent<Animator>()));
    }

    /// <summary>
    /// Undoes a pause. playTime and timeInt are not reset, so the new timer continues from where
    /// the old one stopped. For example, a level-2 pause at "00:17" resumes ticking from 17.
    /// </summary>
    public void ResumeGame()
    {
        Variables.startGame = true;
        Variables.pauseOn = false;
        // A pause answered within a second leaves its timer and its pending WaitForAnimation
        // running: end them, so only the timer started below runs.
        StopAllCoroutines();

        //Reneable current game
        if (GeneralSettings.currentLevel == 1)
        {
            // Uses the same level and game mapping as Awake, so the root that was hidden is the
            // one shown again.
            switch (GeneralSettings.gameNumberInLevel[1])
            {
                case 1:
                    if (!games.game1.activeSelf)
                    {
                        games.game1.SetActive(true);
                    }
                    break;
                case 2:
                    if (!games.game2.activeSelf)
                    {
                        games.game2.SetActive(true);
                    }
                    break;
                case 3:
                    if (!games.game3.activeSelf)
                    {
                        games.game3.SetActive(true);
                    }
                    break;
                case 4:
                    if (!games.game4.activeSelf)
                    {
                        games.game4.SetActive(true);
                    }
                    break;
                case 5:
                    if (!games.game5.activeSelf)
                    {
                        games.game5.SetActive(true);
                    }
                    break;
                case 6:
                    if (!games.game6.activeSelf)
                    {
                        games.game6.SetActive(true);
                    }
                    break;
            }
            StartCoroutine(Playtimer());
        }
        else if (GeneralSettings.currentLevel == 2)
        {
            switch (GeneralSettings.gameNumberInLevel[2])
            {
                case 1:
                    if (!games.gameTA.activeSelf)
                    {
                        games.gameTA.SetActive(true);
                    }
                    break;
            }
            StartCoroutine(CountdownTimer());
        }

        SoundManager.Instance.BackgroundMenuMusicStop();
        SoundManager.Instance.BackgroundMusicPlay();
        SoundManager.Instance.SoundClickPlay();
        // The gameplay menu is shown last, after the game root and the timer are running again.
        menuManager.ShowMenu(menus.gamePlayMenu);
    }

    #endregion

    #region ITEM/DICTIONARY
    /// <summary>
    /// Refills the first of the four slots whose label equals value. For example, if slot 2 shows
    /// "Cake" and value is "Cake", slot 2 takes the next entry. If no label matches, nothing
    /// changes and no collider is enabled.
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
    /// The label is read from First() before EnableCollider removes that same entry, so the label
    /// and the enabled collider always refer to one entry. Swapping the two steps would show one
    /// object while enabling the next. With an empty dictionary the slot is cleared and fades out,
    /// and EnableCollider then does nothing.
    /// </summary>
    void SetAndRemoveText(Text itemText, GameObject itemAnimationHolder)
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
    /// Makes the next object clickable by enabling the 2D collider of the scene object that matches
    /// the first key. Only enabled colliders are hit by RaycastFunct2D and found by HintTheObject.
    /// The entry is removed even if its key is not listed, in which case no collider changes.
    /// </summary>
    public void EnableCollider()
    {
        if (hiddenObjectsDictionary.Count > 0)
        {
            // Maps a key to a scene object by name, for example "Cake" to Object_5.
            // GameObject.Find only finds active objects, so each named object has to be active for
            // its collider to be reached.
            switch (hiddenObjectsDictionary.First().Key)
            {
                case "Ant":
                    GameObject.Find("Object_1").collider2D.enabled = true;
                    break;
                case "Bread":
                    GameObject.Find("Object_2").collider2D.enabled = true;
                    break;
                case "Bacon":
                    GameObject.Find("Object_3").collider2D.enabled = true;
                    break;
                case "Banana Peel":
                    GameObject.Find("Object_4").collider2D.enabled = true;
                    break;
                case "Cake":
                    GameObject.Find("Object_5").collider2D.enabled = true;
                    break;
                case "Cheese":
                    GameObject.Find("Object_6").collider2D.enabled = true;
                    break;
                case "Clothes Hanger":
                    GameObject.Find("Object_7").collider2D.enabled = true;
                    break;
                case "Coffee":
                    GameObject.Find("Object_8").collider2D.enabled = true;
                    break;
                case "Croissant":
                    GameObject.Find("Object_9").collider2D.enabled = true;
                    break;
                case "Donut":
                    GameObject.Find("Object_10").collider2D.enabled = true;
                    break;
                case "Fish":
                    GameObject.Find("Object_11").collider2D.enabled = true;
                    break;
                case "Glass":
                    GameObject.Find("Object_12").collider2D.enabled = true;
                    break;
                case "Hamburger":
                    GameObject.Find("Object_13").collider2D.enabled = true;
                    break;
                case "Honey":
                    GameObject.Find("Object_14").collider2D.enabled = true;
                    break;
                case "Ice Cream":
                    GameObject.Find("Object_15").collider2D.enabled = true;
                    break;
                case "Coffee Machine":
                    GameObject.Find("Object_16").collider2D.enabled = true;
                    break;
                case "Teapot":
                    GameObject.Find("Object_17").collider2D.enabled = true;
                    break;
                case "Knife":
                    GameObject.Find("Object_18").collider2D.enabled = true;
                    break;
                case "Corn":
                    GameObject.Find("Object_19").collider2D.enabled = true;
                    break;
                case "Ladybug":
                    GameObject.Find("Object_20").collider2D.enabled = true;
                    break;
                case "Muffin":
                    GameObject.Find("Object_21").collider2D.enabled = true;
                    break;
                case "Mushroom":
                    GameObject.Find("Object_22").collider2D.enabled = true;
                    break;
                case "Olives":
                    GameObject.Find("Object_23").collider2D.enabled = true;
                    break;
                case "Pans":
                    GameObject.Find("Object_24").collider2D.enabled = true;
                    break;
                case "Paw":
                    GameObject.Find("Object_25").collider2D.enabled = true;
                    break;
                case "Yellow Pepper":
                    GameObject.Find("Object_26").collider2D.enabled = true;
                    break;
                case "Pi":
                    GameObject.Find("Object_27").collider2D.enabled = true;
                    break;
                case "Pizza":
                    GameObject.Find("Object_28").collider2D.enabled = true;
                    break;
                case "Plates":
                    GameObject.Find("Object_29").collider2D.enabled = true;
                    break;
                case "Red Pepper":
                    GameObject.Find("Object_30").collider2D.enabled = true;
                    break;
                case "Rolling Pin":
                    GameObject.Find("Object_31").collider2D.enabled = true;
                    break;
                case "Roses":
                    GameObject.Find("Object_32").collider2D.enabled = true;
                    break;
                case "Rag":
                    GameObject.Find("Object_33").collider2D.enabled = true;
                    break;
                case "Scale":
                    GameObject.Find("Object_34").collider2D.enabled = true;
                    break;
                case "Seashell":
                    GameObject.Find("Object_35").collider2D.enabled = true;
                    break;
                case "Spoon":
                    GameObject.Find("Object_36").collider2D.enabled = true;
                    break;
                case "Turkey":
                    GameObject.Find("Object_37").collider2D.enabled = true;
                    break;
            }
            // Removes the entry whose key was just handled, so each call uses up exactly one
            // entry.
            hiddenObjectsDictionary.Remove(hiddenObjectsDictionary.First().Key);
        }
    }

    #endregion

    #region COMBO

    /// <summary>
    /// The multiplier comes from the first set combo flag, checked from 2x upward. For example,
    /// combo3x with 10 points adds 30, and no flag adds 10. FillCombo and ComboByTime keep at most
    /// one flag set.
    /// </summary>
    public void AddScore(int pointsPerObject)
    {
        if (combos.combo2x)
        {
            pointsSum += 2 * pointsPerObject;
        }
        else if (combos.combo3x)
        {
            pointsSum += 3 * pointsPerObject;
        }
        else if (combos.combo4x)
        {
            pointsSum += 4 * pointsPerObject;
        }
        else if (combos.combo5x)
        {
            pointsSum += 5 * pointsPerObject;
        }
        else if (combos.combo6x)
        {
            pointsSum += 6 * pointsPerObject;
        }
        else
        {
            pointsSum += 1 * pointsPerObject;
        }

        // Copies the score into the static GeneralSettings.pointsSum after every addition.
        GeneralSettings.pointsSum = pointsSum;
    }

    /// <summary>
    /// Each call moves up one level and refills the bar, but only once ComboByTime has drained it
    /// below 1. An empty bar becomes full at 2x. A partly drained bar at 2x becomes 3x, and so on
    /// up to 6x, which only refills. A call while the bar is still exactly 1 changes nothing. The
    /// sound plays even when numberOfHiddenObjects is 0.
    /// </summary>
    public void FillCombo()
    {
        if (numberOfHiddenObjects > 0)
        {
            if (combos.comboFull.fillAmount == 0)
            {
                combos.comboFull.fillAmount = 1f;
                combos.combo2x = true;
            }
            else if (combos.comboFull.fillAmount < 1f && combos.combo2x)
            {
                combos.comboFull.fillAmount = 1f;
                combos.combo2x = false;
                combos.combo3x = true;
            }
            else if (combos.comboFull.fillAmount < 1f && combos.combo3x)
            {
                combos.comboFull.fillAmount = 1f;
                combos.combo2x = combos.combo3x = false;
                combos.combo4x = true;
            }
            else if (combos.comboFull.fillAmount < 1f && combos.combo4x)
            {
                combos.comboFull.fillAmount = 1f;
                combos.combo2x = combos.combo3x = combos.combo4x = false;
                combos.combo5x = true;
            }
            else if (combos.comboFull.fillAmount < 1f && combos.combo5x)
            {
                combos.comboFull.fillAmount = 1f;
                combos.combo2x = combos.combo3x = combos.combo4x = combos.combo5x = false;
                combos.combo6x = true;
            }
            else if (combos.comboFull.fillAmount < 1f && combos.combo6x)
            {
                combos.comboFull.fillAmount = 1f;
                combos.combo2x = combos.combo3x = combos.combo4x = combos.combo5x = false;
                combos.combo6x = true;
            }
        }

        SoundManager.Instance.SoundCorrectPlay();
    }

    /// <summary>
    /// Drains the bar by 2/6 per second, so a full bar empties in 3 seconds and then every flag is
    /// cleared. Because it scales by Time.deltaTime, it expects to be called once per frame.
    /// Image.fillAmount is clamped to 0..1, so the bar settles at 0 and the &lt;= 0 test fires.
    /// </summary>
    public void ComboByTime()
    {
        if (combos.combo2x)
        {
            combos.comboFull.fillAmount -= 2.0f / 6 * Time.deltaTime;

            if (combos.comboFull.fillAmount <= 0)
            {
                combos.combo2x = combos.combo3x = combos.combo4x = combos.combo5x = combos.combo6x = false;
            }
        }
        else if (combos.combo3x)
        {
            // Clears the flags below the active one, so AddScore's first-true check sees only this
            // level.
            combos.combo2x = false;
            combos.comboFull.fillAmount -= 2.0f / 6 * Time.deltaTime;

            if (combos.comboFull.fillAmount <= 0)
            {
                combos.combo2x = combos.combo3x = combos.combo4x = combos.combo5x = combos.combo6x = false;
            }
        }
        else if (combos.combo4x)
        {
            combos.combo2x = combos.combo3x = false;
            combos.comboFull.fillAmount -= 2.0f / 6 * Time.deltaTime;

            if (combos.comboFull.fillAmount <= 0)
            {
                combos.combo2x = combos.combo3x = combos.combo4x = combos.combo5x = combos.combo6x = false;
            }
        }
        else if (combos.combo5x)
        {
            combos.combo2x = combos.combo3x = combos.combo4x = false;
            combos.comboFull.fillAmount -= 2.0f / 6 * Time.deltaTime;

            if (combos.comboFull.fillAmount <= 0)
            {
                combos.combo2x = combos.combo3x = combos.combo4x = combos.combo5x = combos.combo6x = false;
            }
        }
        else if (combos.combo6x)
        {
            combos.combo2x = combos.combo3x = combos.combo4x = combos.combo5x = false;
            combos.comboFull.fillAmount -= 2.0f / 6 * Time.deltaTime;

            if (combos.comboFull.fillAmount <= 0)
            {
                combos.combo2x = combos.combo3x = combos.combo4x = combos.combo5x = combos.combo6x = false;
            }
        }
        else
        {
            combos.combo2x = combos.combo3x = combos.combo4x = combos.combo5x = false;
        }
    }
    #endregion

    #region WRONG ANSWERS

    /// <summary>
    /// Opens the 2-second wrong-answer window, places a pooled marker where the player tapped,
    /// drops the combo and any shown hint, and adds one to the wrong-answer count.
    /// </summary>
    public void WrongAnswer()
    {
        isWrongAnswer = true;
        timerForWrongAnswers = 2f;

        // The origin of the camera ray through the cursor gives the world x and y for the marker.
        Ray position = Camera.main.ScreenPointToRay(Input.mousePosition);
        Vector3 wrongPosition = position.origin;

        GameObject wrongObj = WrongAnswerObjectPooler.instance.GetPooledObject();

        // When the pool has no free marker, the method returns here. The sound, the count, the
        // combo reset and the hint reset are all skipped.
        if (wrongObj == null)
        {
            return;
        }
        wrongObj.transform.position = new Vector3(wrongPosition.x, wrongPosition.y, 20f);
        wrongObj.transform.rotation = transform.rotation;
        wrongObj.SetActive(true);

        SoundManager.Instance.SoundWrongPlay();

        // Each call schedules its own reset, by method name, 3 seconds later. Five wrong answers
        // therefore reach the penalty only if all five come before the reset scheduled by the
        // first of them. For example, answers at 0, 0.5, 1, 1.5 and 2 seconds reach 5, while the
        // fifth at 3.2 seconds would count as 1.
        Invoke("NumberOfWrongAnswersReset", 3f);
        ResetCombo();
        DisableHint();

        // timerForWrongAnswers was set to 2 at the top of this method, so this call adds one to
        // the count.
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
    /// Does nothing while the count is zero. Otherwise it zeroes the count and the window and hides
    /// every active marker tagged "WrongAnswer".
    /// </summary>
    public void ResetWrongAnswers()
    {
        if (numberOfWrongAnswers > 0)
        {
            numberOfWrongAnswers = 0;
            timerForWrongAnswers = 0;

            GameObject[] wrongAnswers = GameObject.FindGameObjectsWithTag("WrongAnswer");
            if (wrongAnswers != null)
            {
                for (int j = 0; j < wrongAnswers.Length; j++)
                    wrongAnswers[j].SetActive(false);
            }
            else
            {
                Debug.LogWarning("wrongArray is null: " + wrongAnswers);
            }
        }
    }

    /// <summary>
    /// Called only through Invoke by name from WrongAnswer, so renaming it breaks that call.
    /// </summary>
    public void NumberOfWrongAnswersReset()
    {
        numberOfWrongAnswers = 0;
    }

    /// <summary>
    /// PauseGame runs first, so the round is stopped before the penalty menu shows. SendMessage
    /// calls every method named Start on the scripts of that object again, which reruns its
    /// start-up logic by name.
    /// </summary>
    public void PauseGameOnFiveWrongAnswers()
    {
        if (numberOfWrongAnswers >= 5)
        {
            PauseGame();
            menuManager.ShowMenu(menus.penaltyPauseMenu);

            scripts.penaltyPauseMenuScript.SendMessage("Start");
        }
    }

    #endregion

    #region HINT

    /// <summary>
    /// Empties the bar and clears every flag. The next FillCombo then starts again from 2x.
    /// </summary>
    public void ResetCombo()
    {
        combos.combo2x = combos.combo3x = combos.combo4x = combos.combo5x = combos.combo6x = false;
        combos.comboFull.fillAmount = 0;
    }

    /// <summary>
    /// While a hint is already showing, a press spends nothing. The coin total is saved to
    /// PlayerPrefs at once. Play with layer -1 and time 0 restarts the lost-coins clip from its
    /// start. Too few coins opens the video-for-coins menu instead. The combo reset and click sound
    /// happen on every press.
    /// </summary>
    public void Hint()
    {
        if (!hints.hintOn)
        {
            if (GeneralSettings.coins >= GeneralSettings.coinsForHint)
            {
                GeneralSettings.coins -= GeneralSettings.coinsForHint;
                PlayerPrefs.SetInt("coins", GeneralSettings.coins);
                PlayerPrefs.Save();
                hints.lostCoinsAnimator.Play(hints.lostCoinsState, -1, 0);

                HintTheObject();
            }
            else
            {
                Debug.LogWarning("coins<: ");
                BuyCoins();
            }
        }

        ResetCombo();
        SoundManager.Instance.SoundClickPlay();
    }

    /// <summary>
    /// Scans the children of "HiddenObjects" in order and marks the first one whose collider is
    /// enabled, which is the object EnableCollider made clickable. The marker takes its x and y at
    /// depth 20. The button is then disabled until DisableHint or DisableHintAfterSeconds turns it
    /// back on.
    /// </summary>
    void HintTheObject()
    {
        GameObject currentHiddenObjectsParent = GameObject.Find("HiddenObjects");

        if (currentHiddenObjectsParent != null)
        {
            int childCount = currentHiddenObjectsParent.transform.childCount;

            for (int j = 0; j < childCount; j++)
            {
                if (currentHiddenObjectsParent.transform.GetChild(j).collider2D.enabled == true)
                {
                    GameObject hintsObj = HintObjectPooler.instance.GetPooledObject();

                    // If the pool has no free marker, the method returns before hintOn is set, so
                    // nothing is shown and the hint timers do not start.
                    if (hintsObj == null)
                    {
                        return;
                    }
                    hints.hintOn = true;

                    hintsObj.transform.position = new Vector3(currentHiddenObjectsParent.transform.GetChild(j).transform.position.x, currentHiddenObjectsParent.transform.GetChild(j).transform.position.y, 20f);
                    hintsObj.transform.rotation = currentHiddenObjectsParent.transform.GetChild(j).transform.rotation;
                    hintsObj.SetActive(true);

                    //HINT BUTTON
                    if (hintsObj.activeInHierarchy)
                    {
                        DisableBtnHint();
                    }

                    break;
                }
            }
        }
        else
        {
            Debug.LogWarning("hiddenObjects is null: " + currentHiddenObjectsParent);
        }
    }

    /// <summary>
    /// Hides the hint at once, restores both hint timers to their start values and makes the button
    /// usable again, whatever the coin total.
    /// </summary>
    public void DisableHint()
    {
        hints.hintOn = false;
        hints.hintDisableTime = 1.5f;
        hints.hintInactivityTime = 10f;

        GameObject[] hintsArray = GameObject.FindGameObjectsWithTag("Hint");

        if (hintsArray != null)
        {
            for (int j = 0; j < hintsArray.Length; j++)
            {
                hintsArray[j].SetActive(false);
            }
            EnableBtnHint();
        }
        else
        {
            Debug.LogWarning("hintsArray is null: " + hintsArray);
        }
    }


    /// <summary>
    /// Only ever turns the button on. With too few coins it leaves the button as it is.
    /// </summary>
    void CheckCoinsForHint()
    {
        if (GeneralSettings.coins >= GeneralSettings.coinsForHint)
        {
            EnableBtnHint();
        }
    }

    void EnableBtnHint()
    {
        hints.btnHint.interactable = true;
    }

    void DisableBtnHint()
    {
        hints.btnHint.interactable = false;
    }

    #endregion

    /// <summary>
    /// Pauses the round in the same way as PauseGame, but hides the current game root at once
    /// instead of waiting for a menu animation, then shows the video-for-coins menu. Only a
    /// UnityException is caught and logged; any other exception passes to the caller.
    /// </summary>
    void BuyCoins()
    {
        try
        {
            menuManager.ShowMenu(menus.videoForCoinsMenu);

            Variables.startGame = false;
            Variables.pauseOn = true;

            switch (GeneralSettings.currentLevel)
            {
                case 1:

                    switch (GeneralSettings.gameNumberInLevel[1])
                    {
                        case 1:
                            if (games.game1.activeSelf)
                            {
                                games.game1.SetActive(false);
                            }
                            break;
                        case 2:
                            if (games.game2.activeSelf)
                            {
                                games.game2.SetActive(false);
                            }
                            break;
                        case 3:
                            if (games.game3.activeSelf)
                            {
                                games.game3.SetActive(false);
                            }
                            break;
                        case 4:
                            if (games.game4.activeSelf)
                            {
                                games.game4.SetActive(false);
                            }
                            break;
                        case 5:
                            if (games.game5.activeSelf)
                            {
                                games.game5.SetActive(false);
                            }
                            break;
                        case 6:
                            if (games.game6.activeSelf)
                            {
                                games.game6.SetActive(false);
                            }
                            break;
                    }
                    break;

                case 2:

                    switch (GeneralSettings.gameNumberInLevel[2])
                    {
                        case 1:
                            if (games.gameTA.activeSelf)
                            {
                                games.gameTA.SetActive(false);
                            }
                            break;
                    }
                    break;
                default:
                    break;
            }

            ResetCombo();
            DisableHint();

            SoundManager.Instance.BackgroundMusicStop();
            SoundManager.Instance.BackgroundMenuMusicPlay();
            SoundManager.Instance.SoundClickPlay();
        }
        catch (UnityException ex)
        {
            Debug.LogError("ex.Message: " + ex.Message);
        }
    }

    /// <summary>
    /// Starts the coin video and then resumes the round in the same way as ResumeGame.
    /// StopAllCoroutines keeps a timer that is still waiting from before the pause from running
    /// beside the new one.
    /// </summary>
    public void VideoForCoinsYes()
    {
        BannerAndInterstital.Instance.WatcUnityAdsVideoForCoins();
        Variables.startGame = true;
        Variables.pauseOn = false;
        StopAllCoroutines();

        //Reneable current game
        if (GeneralSettings.currentLevel == 1)
        {
            switch (GeneralSettings.gameNumberInLevel[1])
            {
                case 1:
                    if (!games.game1.activeSelf)
                    {
                        games.game1.SetActive(true);
                    }
                    break;
                case 2:
                    if (!games.game2.activeSelf)
                    {
                        games.game2.SetActive(true);
                    }
                    break;
                case 3:
                    if (!games.game3.activeSelf)
                    {
                        games.game3.SetActive(true);
                    }
                    break;
                case 4:
                    if (!games.game4.activeSelf)
                    {
                        games.game4.SetActive(true);
                    }
                    break;
                case 5:
                    if (!games.game5.activeSelf)
                    {
                        games.game5.SetActive(true);
                    }
                    break;
                case 6:
                    if (!games.game6.activeSelf)
                    {
                        games.game6.SetActive(true);
                    }
                    break;
            }
            StartCoroutine(Playtimer());
        }
        else if (GeneralSettings.currentLevel == 2)
        {
            switch (GeneralSettings.gameNumberInLevel[2])
            {
                case 1:
                    if (!games.gameTA.activeSelf)
                    {
                        games.gameTA.SetActive(true);
                    }
                    break;
            }
            StartCoroutine(CountdownTimer());
        }

        SoundManager.Instance.BackgroundMenuMusicStop();
        SoundManager.Instance.BackgroundMusicPlay();
        SoundManager.Instance.SoundClickPlay();
        SoundManager.Instance.SoundClickPlay();
        menuManager.ShowMenu(menus.gamePlayMenu);
    }

    /// <summary>
    /// Resumes the round without the video. The steps are the same as in VideoForCoinsYes.
    /// </summary>
    public void VideoForCoinsNo()
    {
        Variables.startGame = true;
        Variables.pauseOn = false;
        StopAllCoroutines();

        //Reneable current game
        if (GeneralSettings.currentLevel == 1)
        {
            switch (GeneralSettings.gameNumberInLevel[1])
            {
                case 1:
                    if (!games.game1.activeSelf)
                    {
                        games.game1.SetActive(true);
                    }
                    break;
                case 2:
                    if (!games.game2.activeSelf)
                    {
                        games.game2.SetActive(true);
                    }
                    break;
                case 3:
                    if (!games.game3.activeSelf)
                    {
                        games.game3.SetActive(true);
                    }
                    break;
                case 4:
                    if (!games.game4.activeSelf)
                    {
                        games.game4.SetActive(true);
                    }
                    break;
                case 5:
                    if (!games.game5.activeSelf)
                    {
                        games.game5.SetActive(true);
                    }
                    break;
                case 6:
                    if (!games.game6.activeSelf)
                    {
                        games.game6.SetActive(true);
                    }
                    break;
            }
            StartCoroutine(Playtimer());
        }
        else if (GeneralSettings.currentLevel == 2)
        {
            switch (GeneralSettings.gameNumberInLevel[2])
            {
                case 1:
                    if (!games.gameTA.activeSelf)
                    {
                        games.gameTA.SetActive(true);
                    }
                    break;
            }
            StartCoroutine(CountdownTimer());
        }
        SoundManager.Instance.BackgroundMenuMusicStop();
        SoundManager.Instance.BackgroundMusicPlay();
        SoundManager.Instance.SoundClickPlay();
        SoundManager.Instance.SoundClickPlay();
        menuManager.ShowMenu(menus.gamePlayMenu);
    }

    /// <summary>
    /// Converts the screen point to world space and casts a zero-length 2D ray there. This returns
    /// a collider overlapping that point, and disabled colliders are never hit. The result is the
    /// hit object's name, or an empty string when nothing is there.
    /// </summary>
    public string RaycastFunct2D(Vector3 v)
    {
        // The implicit conversion to Vector2 drops z, so only the x and y of the world point are
        // used.
        Vector2 mouseLoc = Camera.main.ScreenToWorldPoint(v);
        RaycastHit2D hit = Physics2D.Raycast(mouseLoc, Vector2.zero);

        //If the raycast hit something
        if (hit.collider != null)
        {
            return hit.transform.name;
        }

        return string.Empty;
    }
}
