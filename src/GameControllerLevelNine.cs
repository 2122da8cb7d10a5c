/*
 * Runs one round of a find-the-object game when GeneralSettings.world2CurrentLevel is 6 or 7.
 * Awake shows the game object picked by GeneralSettings.world2GameNumberInLevel and schedules
 * StartGame. StartGame runs a count-up clock for level 6 or a 30-second countdown for level 7.
 * While Variables.startGame is true, Update drives the hint-button highlight, the hint expiry and
 * the wrong-answer window. Public methods take the round's events: finds through
 * ChangeObjectInList, AddScore and FillCombo, misses through WrongAnswer. The item panel and the
 * enabled colliders both draw from the front of hiddenObjectsDictionary. Pausing, the hint shop
 * and the video menu clear Variables.startGame, and each resume path stops all coroutines before
 * restarting the level's timer.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SocialPlatforms;
using UnityEngine.UI;

public class GameControllerLevelNine : MonoBehaviour
{
    //script containers
    public ScriptsL9 scripts;
    /// <summary>
    /// Awake dereferences items, combos, games, menus, hints, bingos and menuManager straight away,
    /// so these references must be set on the component in the scene before it wakes.
    /// </summary>
    public ItemsL9 items;
    public CombosL9 combos;
    public GamesL9 games;
    public MenusL9 menus;
    public HintL9 hints;
    public BingoL9 bingos;
    public MenuManager menuManager;

    //time
    int playTime;
    /// <summary>
    /// Recomputed on every timer tick, from playTime in level 6 or from timeInt in level 7, just
    /// before timeText is rewritten.
    /// </summary>
    int minutes;
    int seconds;
    public Text timeText;

    //panel item names
    GameObject item1;
    GameObject item2;
    GameObject item3;
    GameObject item4;

    //items
    Text item1text;
    Text item2text;
    Text item3text;
    Text item4text;

    /// <summary>
    /// Running score. AddScore multiplies each find by the active combo level and copies the total
    /// into GeneralSettings.world2PointsSum.
    /// </summary>
    [HideInInspector]
    public int pointsSum;
    /// <summary>
    /// Awake starts this at 0, and FillCombo advances the combo only while it is above zero.
    /// </summary>
    [HideInInspector]
    public int numberOfHiddenObjects;
    /// <summary>
    /// The key picks the scene object whose collider EnableCollider turns on, and the value is the
    /// text shown in a panel slot. Entries are used up from the first one the dictionary
    /// enumerates. Awake does not create the dictionary, so it must be assigned before
    /// ChangeObjectInList or EnableCollider runs.
    /// </summary>
    [HideInInspector]
    public Dictionary<string, string> hiddenObjectsDictionary;
    /// <summary>
    /// Delay in seconds between Awake and StartGame. It gives the scene time to show before the
    /// clock and gameplay menu start.
    /// </summary>
    [HideInInspector]
    public float startGameTime;
    /// <summary>
    /// Seconds left in the wrong-answer window. WrongAnswer sets it to 2, and Update counts it down
    /// only while isWrongAnswer is true.
    /// </summary>
    [HideInInspector]
    public float timerForWrongAnswers;

    /// <summary>
    /// True from a WrongAnswer call until Update has run timerForWrongAnswers down to zero.
    /// </summary>
    bool isWrongAnswer;
    /// <summary>
    /// Misses counted by WrongAnswer. PauseGameOnFiveWrongAnswers pauses once this reaches 5, and
    /// NumberOfWrongAnswersReset sets it back to 0 three seconds after a miss.
    /// </summary>
    [HideInInspector]
    public int numberOfWrongAnswers;

    //TIMED HINT
    int timeInt;
    /// <summary>
    /// Seconds left in the level 7 countdown. Awake sets it to 30, and CountdownTimer decrements
    /// it. The resume paths do not reset it, so a restarted countdown continues from the value this
    /// holds.
    /// </summary>
    public int TimeInt
    {
        get { return timeInt; }
        set { timeInt = value; }
    }

    /** Start: ***********************************************************/
    void Awake()
    {
        // Stores the current level under "world2Level" so it outlasts the scene. It then sets
        // every counter, timer and animator hash to its start value before any other method can
        // read it.
        PlayerPrefs.SetInt("world2Level", GeneralSettings.world2CurrentLevel);
        PlayerPrefs.Save();
        print("game in level " + GeneralSettings.world2CurrentLevel + ": " + GeneralSettings.world2GameNumberInLevel[GeneralSettings.world2CurrentLevel]);

        startGameTime = 1.25f;
        numberOfHiddenObjects = pointsSum = 0;
        items.item1text.text = items.item2text.text = items.item3text.text = items.item4text.text = string.Empty;
        timerForWrongAnswers = 0f;
        numberOfWrongAnswers = 0;
        // Animator.StringToHash turns the full state path into the int id the Animator API takes,
        // so the string is hashed once here rather than on every use.
        bingos.bingoStateHash = Animator.StringToHash("Base Layer.Bingo2Animation");
        timeInt = 30;
        hints.hintDisableTime = 1.5f;
        hints.hintInactivityTime = 10f;
        hints.lostCoinsState = Animator.StringToHash("Base Layer.LoseCoins");
        hints.buyCoinsState = Animator.StringToHash("Base Layer.BuyHints");

        // The four menus are registered with menuManager and then hidden. Only the gameplay menu
        // comes back, in StartGame after the delay.
        menuManager.disabledObjects = new GameObject[4];
        menuManager.disabledObjects[0] = menus.pauseMenu;
        menuManager.disabledObjects[1] = menus.highScoreMenu;
        menuManager.disabledObjects[2] = menus.penaltyPauseMenu;
        menuManager.disabledObjects[3] = menus.gamePlayMenu;

        menuManager.DisableObject(menus.pauseMenu);
        menuManager.DisableObject(menus.highScoreMenu);
        menuManager.DisableObject(menus.penaltyPauseMenu);
        menuManager.DisableObject(menus.gamePlayMenu);

        // All seven game objects are switched off first, so at most one of them is active after
        // the level switch below. For example, level 6 with game number 3 leaves only game3 on.
        games.game1.SetActive(false);
        games.game2.SetActive(false);
        games.game3.SetActive(false);
        games.game4.SetActive(false);
        games.game5.SetActive(false);
        games.game6.SetActive(false);
        games.gameTA.SetActive(false);

        // Level 6 maps game numbers 1 to 6 onto game1 to game6. Level 7 knows only game number 1,
        // which shows gameTA. Any other level or number leaves every game object hidden.
        if (GeneralSettings.world2CurrentLevel == 6)
        {
            switch (GeneralSettings.world2GameNumberInLevel[6])
            {
                case 1:
                    {
                        if (!games.game1.activeSelf)
                        {
                            games.game1.SetActive(true);
                        }
                    }
                    break;
                case 2:
                    {

                        if (!games.game2.activeSelf)
                        {
                            games.game2.SetActive(true);
                        }
                    }
                    break;
                case 3:
                    {

                        if (!games.game3.activeSelf)
                        {
                            games.game3.SetActive(true);
                        }
                    }
                    break;
                case 4:
                    {

                        if (!games.game4.activeSelf)
                        {
                            games.game4.SetActive(true);
                        }
                    }
                    break;
                case 5:
                    {

                        if (!games.game5.activeSelf)
                        {
                            games.game5.SetActive(true);
                        }
                    }
                    break;
                case 6:
                    {

                        if (!games.game6.activeSelf)
                        {
                            games.game6.SetActive(true);
                        }
                    }
                    break;
            }
        }
        else if (GeneralSettings.world2CurrentLevel == 7)
        {
            switch (GeneralSettings.world2GameNumberInLevel[7])
            {
                case 1:
                    {
                        if (!games.gameTA.activeSelf)
                        {
                            games.gameTA.SetActive(true);
                        }
                    }
                    break;
            }
        }

        // Invoke calls StartGame by name once after startGameTime seconds. Renaming StartGame
        // would silently stop the round from starting.
        Invoke("StartGame", startGameTime);

        // Turns the hint button on when the player already has enough coins. This call never turns
        // it off.
        CheckCoinsForHint();

        SoundManager.Instance.BackgroundMenuMusicStop();
        SoundManager.Instance.BackgroundMusicPlay();
    }

    /// <summary>
    /// Shows the gameplay menu and sets Variables.startGame, which Update and both timer loops
    /// test. It empties the combo bar and clears all combo flags, then starts the timer that
    /// matches the level.
    /// </summary>
    void StartGame()
    {
        menuManager.ShowMenu(menus.gamePlayMenu);
        Variables.startGame = true;
        combos.comboFull.fillAmount = 0f;
        combos.combo2x = combos.combo3x = combos.combo4x = combos.combo5x = combos.combo6x = false;

        // playTime, minutes and seconds start at zero here. The resume paths do not touch them, so
        // a level 6 clock that is restarted later carries on from the stored playTime.
        playTime = 0;
        seconds = 0;
        minutes = 0;
        if (GeneralSettings.world2CurrentLevel == 6)
        {
            StartCoroutine(Playtimer());
        }
        else if (GeneralSettings.world2CurrentLevel == 7)
        {
            // The countdown text is drawn as "00:30" right away, because CountdownTimer first
            // writes it one second later. The literal 30 matches the timeInt value set in Awake.
            timeText.text = string.Format("{0:00}:{1:00}", minutes, 30);
            StartCoroutine(CountdownTimer());
        }
    }
    /** Update: **********************************************************/
    void Update()
    {
        // Hint and wrong-answer timing run only during play. While paused, all three timers hold
        // their values and resume from them.
        if (Variables.startGame)
        {
            HintBtnInactivity();
            DisableHintAfterSeconds();

            // The window lasts 2 seconds of play time. For example, at 60 frames per second each
            // frame takes off about 0.0167, so isWrongAnswer clears after roughly 120 frames.
            if (isWrongAnswer)
            {
                timerForWrongAnswers -= Time.deltaTime;
                if (timerForWrongAnswers <= 0f)
                {
                    isWrongAnswer = false;
                }
            }
        }
    }

    /****************************************** TIMER ***********************************************************/
    private IEnumerator Playtimer()
    {
        // Ticks once a second while Variables.startGame stays true. The flag is tested only after
        // each one-second wait, so a pause that lands mid-wait still adds that last second before
        // the loop ends.
        while (Variables.startGame)
        {
            yield return new WaitForSeconds(1);
            playTime++;
            // Splits the total into clock fields. For example, playTime 75 gives seconds 15 and
            // minutes 1, shown as "01:15". Minutes wrap at 60, so 3600 shows "00:00".
            seconds = playTime % 60;
            minutes = playTime / 60 % 60;
            timeText.text = string.Format("{0:00}:{1:00}", minutes, seconds);
        }
    }

    /// <summary>
    /// Counts timeInt down one step per second while Variables.startGame is true. The clock sound
    /// plays on each of the last five ticks, when timeInt is 5 down to 1 before the decrement. Once
    /// timeInt is 0, every further second takes the else branch and repeats those three calls for
    /// as long as the flag stays set.
    /// </summary>
    private IEnumerator CountdownTimer()
    {
        while (Variables.startGame)
        {
            yield return new WaitForSeconds(1);

            if (timeInt > 0)
            {
                if (timeInt <= 5 && timeInt > 0)
                {
                    SoundManager.Instance.ClockPlay();
                }
                timeInt--;
                seconds = timeInt % 60;
                minutes = timeInt / 60 % 60;
                timeText.text = string.Format("{0:00}:{1:00}", minutes, seconds);
            }
            else
            {
                // timeInt is 0 here, so the text shows the stored minutes and "00".
                timeText.text = string.Format("{0:00}:{1:00}", minutes, timeInt);
                SoundManager.Instance.ClockPlayStop();
                SoundManager.Instance.ClockEndPlay();
            }
        }
    }

    /***************************************** HINT ***********************************************************/

    /******* HINT INACTIVITY = btn highlight ************/
    void HintBtnInactivity()
    {
        // With no hint showing and enough coins, the 10-second idle timer runs down. The first
        // frame after it drops below 0 takes the next branch, which plays the button highlight
        // once and rewinds the timer to 10. With a hint showing or too few coins, the timer is
        // held at 10, so no highlight builds up meanwhile. FillCombo also rewinds it, so each find
        // delays the highlight.
        if (hints.hintInactivityTime >= 0f && !hints.hintOn && GeneralSettings.coins >= GeneralSettings.coinsForHint)
        {
            hints.hintInactivityTime -= Time.deltaTime;
        }
        else if (!hints.hintOn && GeneralSettings.coins >= GeneralSettings.coinsForHint)
        {
            // Plays the button's default legacy Animation clip, then rewinds the timer to 10, so
            // while the player stays idle the highlight repeats about every 10 seconds.
            hints.buttonHintAnimHolder.animation.Play();
            SoundManager.Instance.SoundHintInactivity();
            hints.hintInactivityTime = 10.0f;
        }
        else if (hints.hintOn || GeneralSettings.coins < GeneralSettings.coinsForHint)
        {
            hints.hintInactivityTime = 10.0f;
        }
    }

    /********** HINT DISABLE AFTER sec *****************/
    void DisableHintAfterSeconds()
    {
        // A hint stays visible for hintDisableTime seconds, which is 1.5. Then hintOn is flipped
        // back to false and the markers are hidden.
        if (hints.hintOn)
        {
            hints.hintDisableTime -= Time.deltaTime;
            if (hints.hintDisableTime <= 0f)
            {
                hints.hintOn = !hints.hintOn;
                // FindGameObjectsWithTag returns only active objects, so this catches exactly the
                // hint markers currently shown and leaves pooled inactive ones alone.
                GameObject[] hintsArray = GameObject.FindGameObjectsWithTag("Hint");
                for (int i = 0; i < hintsArray.Length; i++)
                {
                    hintsArray[i].SetActive(false);
                }

                hints.hintInactivityTime = 10.0f;
                hints.hintDisableTime = 1.5f;
                // HintTheObject turned the button off, and this turns it back on only if the
                // player can still pay for another hint.
                CheckCoinsForHint();
            }
        }
    }

    /***************** HINT END ************************/

    /** Wait for ANIMATION END: *************/
    public IEnumerator WaitForAnimation(Animator animator)
    {
        // Waits frame by frame until layer 0 of the animator reaches normalizedTime 1, meaning its
        // current state has played through once. Only then does it hide the play area behind the
        // finished pause menu.
        do
        {
            yield return null;
        } while (animator.GetCurrentAnimatorStateInfo(0).normalizedTime < 1);

        // Which level 6 game to hide comes from world2GameNumberInLevel[6], and gameTA is hidden
        // on its own line before it.
        games.gameTA.SetActive(false);
        switch (GeneralSettings.world2GameNumberInLevel[6])
        {
            case 1:
                {
                    games.game1.SetActive(false);
                }
                break;
            case 2:
                {
                    games.game2.SetActive(false);
                }
                break;
            case 3:
                {
                    games.game3.SetActive(false);
                }
                break;
            case 4:
                {
                    games.game4.SetActive(false);
                }
                break;
            case 5:
                {
                    games.game5.SetActive(false);
                }
                break;
            case 6:
                {
                    games.game6.SetActive(false);
                }
                break;
        }
        // Stopping every coroutine on this component ends the running timer at once instead of
        // after its next wait. The play time or countdown value is kept in its field for the next
        // resume.
        StopAllCoroutines();

        ResetCombo();
        DisableHint();
        SoundManager.Instance.BackgroundMusicStop();
        SoundManager.Instance.BackgroundMenuMusicPlay();
        SoundManager.Instance.SoundClickPlay();
    }

    /** Pause menu / Penalty PAUSE: *********/
    public void PauseGame()
    {
        // Clearing Variables.startGame freezes Update's timers and ends the timer loop. The game
        // objects stay visible until WaitForAnimation sees the pause menu finish animating.
        menuManager.ShowMenu(menus.pauseMenu);
        Variables.startGame = false;
        Variables.pauseOn = true;
        StartCoroutine(WaitForAnimation(menus.pauseMenu.GetComponent<Animator>()));
    }

    /** Resume button: **********************/
    public void ResumeGame()
    {
        // Reverses PauseGame: the flags are set back to play and the game picked for the level is
        // shown again. Before the timer restarts, the pending WaitForAnimation and old timer are
        // stopped as noted below.
        Variables.startGame = true;
        Variables.pauseOn = false;
        // A pause answered within a second leaves its timer and its pending WaitForAnimation
        // running: end them, so only the timer started below runs.
        StopAllCoroutines();
        if (GeneralSettings.world2CurrentLevel == 6)
        {
            switch (GeneralSettings.world2GameNumberInLevel[6])
            {
                case 1:
                    {
                        if (!games.game1.activeSelf)
                        {
                            games.game1.SetActive(true);
                        }
                    }
                    break;
                case 2:
                    {
                        if (!games.game2.activeSelf)
                        {
                            games.game2.SetActive(true);
                        }
                    }
                    break;
                case 3:
                    {
                        if (!games.game3.activeSelf)
                        {
                            games.game3.SetActive(true);
                        }
                    }
                    break;
                case 4:
                    {
                        if (!games.game4.activeSelf)
                        {
                            games.game4.SetActive(true);
                        }
                    }
                    break;
                case 5:
                    {
                        if (!games.game5.activeSelf)
                        {
                            games.game5.SetActive(true);
                        }
                    }
                    break;
                case 6:
                    {
                        if (!games.game6.activeSelf)
                        {
                            games.game6.SetActive(true);
                        }
                    }
                    break;
            }
            // playTime is not reset, so the clock continues from the second it stopped on. The
            // same holds for timeInt in level 7 below.
            StartCoroutine(Playtimer());
        }
        else if (GeneralSettings.world2CurrentLevel == 7)
        {
            switch (GeneralSettings.world2GameNumberInLevel[7])
            {
                case 1:
                    {
                        if (!games.gameTA.activeSelf)
                        {
                            games.gameTA.SetActive(true);
                        }
                    }
                    break;
            }
            StartCoroutine(CountdownTimer());
        }
        SoundManager.Instance.BackgroundMenuMusicStop();
        SoundManager.Instance.BackgroundMusicPlay();
        SoundManager.Instance.SoundClickPlay();
        menuManager.ShowMenu(menus.gamePlayMenu);
    }

    /********************************** ITEMS ****************************************************************/
    //change name:
    public void ChangeObjectInList(string key, string value)
    {
        // Compares value with the four panel slot texts in order, and the first slot that shows it
        // is refilled. When no slot shows value, nothing changes and no dictionary entry is used
        // up.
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

    //SET AND REMOVE the TEXT
    void SetAndRemoveText(Text itemText, GameObject itemAnimationHolder)
    {
        // The slot gets the name of the first pending entry and plays its appear animation. When
        // nothing is pending, the slot is emptied and plays its disappear animation instead.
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
        // EnableCollider removes the same first entry whose value was just displayed. The
        // displayed text must be read before that removal so the label and the clickable object
        // belong to the same entry.
        EnableCollider();
    }
    //collider enable:
    public void EnableCollider()
    {
        // The first pending key selects which "Object_N" scene object gets its collider enabled.
        // For example, "Cactus" enables Object_3. A key with no matching case enables nothing, but
        // the entry is still removed below.
        if (hiddenObjectsDictionary.Count > 0)
        {
            // GameObject.Find searches only active objects by name, so each listed object must be
            // active in the scene when its entry comes up.
            switch (hiddenObjectsDictionary.First().Key)
            {
                case "Bread":
                    GameObject.Find("Object_1").collider2D.enabled = true;
                    break;
                case "Butterfly":
                    GameObject.Find("Object_2").collider2D.enabled = true;
                    break;
                case "Cactus":
                    GameObject.Find("Object_3").collider2D.enabled = true;
                    break;
                case "Ceramic Jars":
                    GameObject.Find("Object_4").collider2D.enabled = true;
                    break;
                case "Cherry":
                    GameObject.Find("Object_5").collider2D.enabled = true;
                    break;
                case "Clock":
                    GameObject.Find("Object_6").collider2D.enabled = true;
                    break;
                case "Coffee Stain":
                    GameObject.Find("Object_7").collider2D.enabled = true;
                    break;
                case "Chef's Hat":
                    GameObject.Find("Object_8").collider2D.enabled = true;
                    break;
                case "Cooking Pot":
                    GameObject.Find("Object_9").collider2D.enabled = true;
                    break;
                case "Utensils":
                    GameObject.Find("Object_10").collider2D.enabled = true;
                    break;
                case "Crane":
                    GameObject.Find("Object_11").collider2D.enabled = true;
                    break;
                case "Daisy":
                    GameObject.Find("Object_12").collider2D.enabled = true;
                    break;
                case "Dog":
                    GameObject.Find("Object_13").collider2D.enabled = true;
                    break;
                case "Dragon Fruit":
                    GameObject.Find("Object_14").collider2D.enabled = true;
                    break;
                case "Chopsticks":
                    GameObject.Find("Object_15").collider2D.enabled = true;
                    break;
                case "Fins":
                    GameObject.Find("Object_16").collider2D.enabled = true;
                    break;
                case "Fish":
                    GameObject.Find("Object_17").collider2D.enabled = true;
                    break;
                case "Fortune Cookie":
                    GameObject.Find("Object_18").collider2D.enabled = true;
                    break;
                case "Grapes":
                    GameObject.Find("Object_19").collider2D.enabled = true;
                    break;
                case "Green Cocktail":
                    GameObject.Find("Object_20").collider2D.enabled = true;
                    break;
                case "Ice Cream":
                    GameObject.Find("Object_21").collider2D.enabled = true;
                    break;
                case "Jam Jar":
                    GameObject.Find("Object_22").collider2D.enabled = true;
                    break;
                case "Fan":
                    GameObject.Find("Object_23").collider2D.enabled = true;
                    break;
                case "Lime":
                    GameObject.Find("Object_24").collider2D.enabled = true;
                    break;
                case "Melon":
                    GameObject.Find("Object_25").collider2D.enabled = true;
                    break;
                case "Microwave":
                    GameObject.Find("Object_26").collider2D.enabled = true;
                    break;
                case "Mug":
                    GameObject.Find("Object_27").collider2D.enabled = true;
                    break;
                case "Origami":
                    GameObject.Find("Object_28").collider2D.enabled = true;
                    break;
                case "Red Bell Pepper":
                    GameObject.Find("Object_29").collider2D.enabled = true;
                    break;
                case "Parrot":
                    GameObject.Find("Object_30").collider2D.enabled = true;
                    break;
                case "Pie Piece":
                    GameObject.Find("Object_31").collider2D.enabled = true;
                    break;
                case "Pizza":
                    GameObject.Find("Object_32").collider2D.enabled = true;
                    break;
                case "Plates":
                    GameObject.Find("Object_33").collider2D.enabled = true;
                    break;
                case "Plunger":
                    GameObject.Find("Object_34").collider2D.enabled = true;
                    break;
                case "Prawn Cocktail":
                    GameObject.Find("Object_35").collider2D.enabled = true;
                    break;
                case "Snail":
                    GameObject.Find("Object_36").collider2D.enabled = true;
                    break;
                case "Spice Herbs":
                    GameObject.Find("Object_37").collider2D.enabled = true;
                    break;
                case "Sushi":
                    GameObject.Find("Object_38").collider2D.enabled = true;
                    break;
                case "Teapot":
                    GameObject.Find("Object_39").collider2D.enabled = true;
                    break;
                case "Turtle":
                    GameObject.Find("Object_40").collider2D.enabled = true;
                    break;
                case "Vinyl":
                    GameObject.Find("Object_41").collider2D.enabled = true;
                    break;
            }
            // Removing the entry here means each call moves through the dictionary by one entry.
            // An empty dictionary skips the whole block.
            hiddenObjectsDictionary.Remove(hiddenObjectsDictionary.First().Key);
        }
    }

    /**************************** SCORE / COMBO / WRONG ANSWER / HINT *******************************************************/
    public void AddScore(int pointsPerObject)
    {
        // Only the first set flag applies, checked from 2x to 6x. FillCombo keeps just one flag
        // set at a time. For example, with combo3x set and 10 points per object, the score rises
        // by 30. With no flag set it rises by 10.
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

        // Mirrored into GeneralSettings each time so the total is available outside this
        // component.
        GeneralSettings.world2PointsSum = pointsSum;
    }

    /* COMBO */
    public void FillCombo()
    {
        // Each find raises the combo one step and refills the bar. An empty bar starts 2x, and a
        // partly drained bar moves 2x to 3x and on up to 6x. At 6x the bar is only refilled. A bar
        // still exactly full matches no branch, so a second find before any drain leaves the level
        // unchanged.
        if (numberOfHiddenObjects > 0)
        {
            // Exact comparison with 0 works because ResetCombo and StartGame assign 0 exactly, and
            // the drain in ComboByTime stops at 0.
            if (combos.comboFull.fillAmount == 0f)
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
        // The sound plays and the idle timer for the hint highlight is rewound even when the combo
        // was not advanced.
        SoundManager.Instance.SoundCorrectPlay();
        hints.hintInactivityTime = 10.0f;
    }

    /// <summary>
    /// Drains the combo bar at 1/3 of its length per second, so a full bar empties in 3 seconds.
    /// For example, at 60 frames per second each call takes off about 0.0056. When it reaches 0
    /// every flag is cleared, and FillCombo's next call starts again at 2x. It must be called every
    /// frame for that timing to hold.
    /// </summary>
    public void ComboByTime()
    {
        if (combos.combo2x)
        {
            combos.comboFull.fillAmount -= (1f / 3.0f) * Time.deltaTime;
            if (combos.comboFull.fillAmount <= 0f)
            {
                combos.combo2x = combos.combo3x = combos.combo4x = combos.combo5x = combos.combo6x = false;
            }
        }
        else if (combos.combo3x)
        {
            combos.combo2x = false;
            combos.comboFull.fillAmount -= (1f / 3.0f) * Time.deltaTime;
            if (combos.comboFull.fillAmount <= 0f)
            {
                combos.combo2x = combos.combo3x = combos.combo4x = combos.combo5x = combos.combo6x = false;
            }
        }
        else if (combos.combo4x)
        {
            combos.combo2x = combos.combo3x = false;
            combos.comboFull.fillAmount -= (1f / 3.0f) * Time.deltaTime;
            if (combos.comboFull.fillAmount <= 0f)
            {
                combos.combo2x = combos.combo3x = combos.combo4x = combos.combo5x = combos.combo6x = false;
            }
        }
        else if (combos.combo5x)
        {
            combos.combo2x = combos.combo3x = combos.combo4x = false;
            combos.comboFull.fillAmount -= (1f / 3.0f) * Time.deltaTime;
            if (combos.comboFull.fillAmount <= 0f)
            {
                combos.combo2x = combos.combo3x = combos.combo4x = combos.combo5x = combos.combo6x = false;
            }
        }
        else if (combos.combo6x)
        {
            combos.combo2x = combos.combo3x = combos.combo4x = combos.combo5x = false;
            combos.comboFull.fillAmount -= (1f / 3.0f) * Time.deltaTime;
            if (combos.comboFull.fillAmount <= 0f)
            {
                combos.combo2x = combos.combo3x = combos.combo4x = combos.combo5x = combos.combo6x = false;
            }
        }
        else
        {
            // No combo is active, so the flags below 6x are cleared again and the bar is left as
            // it is.
            combos.combo2x = combos.combo3x = combos.combo4x = combos.combo5x = false;
        }
    }
    /* WRONG ANSWER: */
    public void WrongAnswer()
    {
        // Opens the 2-second wrong-answer window and places a pooled marker where the pointer is.
        // The combo and any visible hint are cleared, and the miss is counted. Each call also
        // schedules its own count reset 3 seconds later.
        isWrongAnswer = true;
        timerForWrongAnswers = 2f;
        Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
        Vector3 origin = ray.origin;

        // When the pool has no free object the method returns here, before the sound, the
        // scheduled reset, the combo reset and the count, so that miss is not recorded.
        GameObject wrong = WrongAnswerObjectPooler.instance.GetPooledObject();

        if (wrong == null)
            return;

        // The x and y come from the camera ray through the pointer. z is fixed at 20 so the marker
        // is drawn at a known depth.
        wrong.transform.position = new Vector3(origin.x, origin.y, 20.0f);
        wrong.transform.rotation = transform.rotation;

        wrong.SetActive(true);

        SoundManager.Instance.SoundWrongPlay();
        // The count returns to 0 three seconds after a miss. For example, misses at 0, 0.5, 1, 1.5
        // and 2 seconds reach a count of 5 before the reset from the first one fires at 3 seconds.
        Invoke("NumberOfWrongAnswersReset", 3f);
        ResetCombo();
        DisableHint();
        // timerForWrongAnswers was set to 2 a few lines above, so this test sees that value.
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
    /// Acts only when misses have been counted. It clears the count and the window, then hides
    /// every active object tagged "WrongAnswer". With a count of 0, any markers still showing stay
    /// visible.
    /// </summary>
    public void ResetWrongAnswers()
    {
        if (numberOfWrongAnswers > 0)
        {
            numberOfWrongAnswers = 0;
            timerForWrongAnswers = 0f;
            GameObject[] wrongAnswersArray = GameObject.FindGameObjectsWithTag("WrongAnswer");
            for (int i = 0; i < wrongAnswersArray.Length; i++)
            {
                wrongAnswersArray[i].SetActive(false);
            }
        }
    }

    //invoked method:
    public void NumberOfWrongAnswersReset()
    {
        // Called by name through the Invoke in WrongAnswer, so the method name must stay as it is.
        numberOfWrongAnswers = 0;
    }

    /// <summary>
    /// At 5 or more counted misses the normal pause runs first, and the penalty menu is then shown
    /// on top of the pause menu. Below 5 it does nothing.
    /// </summary>
    public void PauseGameOnFiveWrongAnswers()
    {
        if (numberOfWrongAnswers >= 5)
        {
            PauseGame();
            menuManager.ShowMenu(menus.penaltyPauseMenu);
            // SendMessage calls the penalty script's Start method by name each time the penalty
            // pause opens.
            scripts.penaltyPauseMenuScript.SendMessage("Start");
        }
    }

    /// <summary>
    /// Clears every multiplier and empties the bar, so AddScore falls back to 1 times the points
    /// and FillCombo's next call starts again at 2x.
    /// </summary>
    public void ResetCombo()
    {
        combos.combo2x = combos.combo3x = combos.combo4x = combos.combo5x = combos.combo6x = false;
        combos.comboFull.fillAmount = 0f;
    }

    /**** HINT: ***************************/
    public void Hint()
    {
        // Does nothing while a hint is already showing. Otherwise it charges coinsForHint and
        // marks an object, or opens the coin menu when the player cannot pay. The combo is reset
        // and the click plays in every case.
        if (!hints.hintOn)
        {
            if (GeneralSettings.coins >= GeneralSettings.coinsForHint)
            {
                // For example, 25 coins with a hint cost of 10 leaves 15, which is saved to
                // PlayerPrefs under "coins" right away.
                GeneralSettings.coins -= GeneralSettings.coinsForHint;
                PlayerPrefs.SetInt("coins", GeneralSettings.coins);
                PlayerPrefs.Save();

                //lost coins animation:
                hints.lostCoinsAnimator.Play(hints.lostCoinsState, -1, 0f);
                // Plays the lost-coins animator state from its start (layer -1, normalized time 0)
                // before the marker is placed.
                HintTheObject();
            }
            else
            {
                Debug.LogWarning("coins<: ");
                BuyCoins();
            }
        }
        // Asking for a hint always ends the current combo, even when no hint is given.
        ResetCombo();
        SoundManager.Instance.SoundClickPlay();
    }
    /// <summary>
    /// Marks the first child of "HiddenObjects" whose collider is enabled, which is an object
    /// EnableCollider has already made clickable. Children are checked in transform order.
    /// </summary>
    void HintTheObject()
    {
        GameObject gameColliders = GameObject.Find("HiddenObjects");
        if (gameColliders != null)
        {
            int gameChildCount = gameColliders.transform.childCount;

            // The loop stops after the first enabled collider. When no child has one enabled,
            // hintOn stays false and no marker appears.
            for (int i = 0; i < gameChildCount; i++)
            {
                Collider2D collider = gameColliders.transform.GetChild(i).collider2D;

                if (collider.enabled == true)
                {
                    GameObject hintObject = HintObjectPooler.instance.GetPooledObject();

                    // When the pool has no free marker the method returns with hintOn still false.
                    // Hint has already deducted the coins by then.
                    if (hintObject == null)
                        return;
                    // Setting hintOn starts the 1.5-second countdown in DisableHintAfterSeconds
                    // and keeps Hint from charging again until it ends.
                    hints.hintOn = true;
                    hintObject.transform.position = new Vector3(gameColliders.transform.GetChild(i).transform.position.x, gameColliders.transform.GetChild(i).transform.position.y, 20.0f);
                    hintObject.transform.rotation = gameColliders.transform.GetChild(i).transform.rotation;
                    hintObject.SetActive(true);
                    // The button stays off while the marker is shown, and DisableHintAfterSeconds
                    // or DisableHint turns it back on.
                    if (hintObject.activeInHierarchy)
                    {
                        DisableBtnHint();
                    }
                    break;
                }
            }
        }
        else
        {
            Debug.LogWarning("hiddenObjects is null: " + gameColliders);
        }
    }

    /// <summary>
    /// Ends any hint at once. It resets both hint timers, hides every active "Hint" marker and
    /// turns the button on whatever the coin balance.
    /// </summary>
    public void DisableHint()
    {
        hints.hintOn = false;
        hints.hintDisableTime = 1.5f;
        hints.hintInactivityTime = 10.0f;

        GameObject[] hintsArray = GameObject.FindGameObjectsWithTag("Hint");
        if (hintsArray != null)
        {
            for (int i = 0; i < hintsArray.Length; i++)
            {
                hintsArray[i].SetActive(false);
            }
            EnableBtnHint();
        }
        else
        {
            Debug.LogWarning("hintsArray is null: " + hintsArray);
        }
    }

    /// <summary>
    /// Turns the button on only when the balance covers a hint, and never turns it off.
    /// </summary>
    void CheckCoinsForHint()
    {
        if (GeneralSettings.coins >= GeneralSettings.coinsForHint)
        {
            EnableBtnHint();
        }
    }

    /// <summary>
    /// interactable controls whether the UI Button takes clicks.
    /// </summary>
    void EnableBtnHint()
    {
        hints.btnHint.interactable = true;
    }
    void DisableBtnHint()
    {
        hints.btnHint.interactable = false;
    }

    //Buy Coins ...
    void BuyCoins()
    {
        // Opens the video-for-coins menu and stops play in the same way as a pause. It hides the
        // game for the current level, then clears the combo and any hint. No coroutine is stopped
        // here: the timer loop ends on its own after its current one-second wait.
        try
        {
            menuManager.ShowMenu(menus.videoForCoinsMenu);
            Variables.startGame = false;
            Variables.pauseOn = true;

            // Uses the same level and game-number mapping as Awake, but hides the picked game
            // instead of showing it.
            if (GeneralSettings.world2CurrentLevel == 6)
            {
            switch (GeneralSettings.world2GameNumberInLevel[6])
            {
                case 1:
                        {
                            if (games.game1.activeSelf)
                            {
                                games.game1.SetActive(false);
                            }
                        }
                        break;
                    case 2:
                        {
                            if (games.game2.activeSelf)
                            {
                                games.game2.SetActive(false);
                            }
                        }
                        break;
                    case 3:
                        {
                            if (games.game3.activeSelf)
                            {
                                games.game3.SetActive(false);
                            }
                        }
                        break;
                    case 4:
                        {
                            if (games.game4.activeSelf)
                            {
                                games.game4.SetActive(false);
                            }
                        }
                        break;
                    case 5:
                        {
                            if (games.game5.activeSelf)
                            {
                                games.game5.SetActive(false);
                            }
                        }
                        break;
                    case 6:
                        {
                            if (games.game6.activeSelf)
                            {
                                games.game6.SetActive(false);
                            }
                        }
                        break;
                }
            }
            else if (GeneralSettings.world2CurrentLevel == 7)
            {
            switch (GeneralSettings.world2GameNumberInLevel[7])
            {
                case 1:
                        {
                            if (games.gameTA.activeSelf)
                            {
                                games.gameTA.SetActive(false);
                            }
                        }
                        break;
                }
            }

            // DisableHint turns the hint button back on here while the coin menu is open.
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

    //WATCH VIDEO for COINS:
    public void VideoForCoinsYes()
    {
        // Asks BannerAndInterstital to show the coin video, then resumes play the same way as
        // ResumeGame. It stops all coroutines, shows the level's game again, restarts the timer
        // from its stored value and returns to the gameplay menu.
        BannerAndInterstital.Instance.WatcUnityAdsVideoForCoins();
        Variables.startGame = true;
        Variables.pauseOn = false;
        // Stopping everything first ensures that a timer loop still inside its one-second wait
        // does not keep running beside the new one started below.
        StopAllCoroutines();
        if (GeneralSettings.world2CurrentLevel == 6)
        {
            switch (GeneralSettings.world2GameNumberInLevel[6])
            {
                case 1:
                    {
                        if (!games.game1.activeSelf)
                        {
                            games.game1.SetActive(true);
                        }
                    }
                    break;
                case 2:
                    {

                        if (!games.game2.activeSelf)
                        {
                            games.game2.SetActive(true);
                        }
                    }
                    break;
                case 3:
                    {

                        if (!games.game3.activeSelf)
                        {
                            games.game3.SetActive(true);
                        }
                    }
                    break;
                case 4:
                    {

                        if (!games.game4.activeSelf)
                        {
                            games.game4.SetActive(true);
                        }
                    }
                    break;
                case 5:
                    {

                        if (!games.game5.activeSelf)
                        {
                            games.game5.SetActive(true);
                        }
                    }
                    break;
                case 6:
                    {

                        if (!games.game6.activeSelf)
                        {
                            games.game6.SetActive(true);
                        }
                    }
                    break;
            }
            StartCoroutine(Playtimer());
        }
        else if (GeneralSettings.world2CurrentLevel == 7)
        {
            switch (GeneralSettings.world2GameNumberInLevel[7])
            {
                case 1:
                    {
                        if (!games.gameTA.activeSelf)
                        {
                            games.gameTA.SetActive(true);
                        }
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

    //CANCEL VIDEO for COINS:
    public void VideoForCoinsNo()
    {
        // Same resume sequence as VideoForCoinsYes, without asking for the video, so the coin
        // balance stays as it was.
        Variables.startGame = true;
        Variables.pauseOn = false;
        StopAllCoroutines();
        if (GeneralSettings.world2CurrentLevel == 6)
        {
            switch (GeneralSettings.world2GameNumberInLevel[6])
            {
                case 1:
                    {
                        if (!games.game1.activeSelf)
                        {
                            games.game1.SetActive(true);
                        }
                    }
                    break;
                case 2:
                    {

                        if (!games.game2.activeSelf)
                        {
                            games.game2.SetActive(true);
                        }
                    }
                    break;
                case 3:
                    {

                        if (!games.game3.activeSelf)
                        {
                            games.game3.SetActive(true);
                        }
                    }
                    break;
                case 4:
                    {

                        if (!games.game4.activeSelf)
                        {
                            games.game4.SetActive(true);
                        }
                    }
                    break;
                case 5:
                    {

                        if (!games.game5.activeSelf)
                        {
                            games.game5.SetActive(true);
                        }
                    }
                    break;
                case 6:
                    {

                        if (!games.game6.activeSelf)
                        {
                            games.game6.SetActive(true);
                        }
                    }
                    break;
            }
            StartCoroutine(Playtimer());
        }
        else if (GeneralSettings.world2CurrentLevel == 7)
        {
            switch (GeneralSettings.world2GameNumberInLevel[7])
            {
                case 1:
                    {
                        if (!games.gameTA.activeSelf)
                        {
                            games.gameTA.SetActive(true);
                        }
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
    /// Converts a screen position to a world point and casts a zero-length 2D ray there, which hits
    /// the collider under that point. It returns the hit object's name, or an empty string when
    /// nothing is hit.
    /// </summary>
    public string RaycastFunct2D(Vector3 v)
    {
        Vector2 BaseRay = Camera.main.ScreenToWorldPoint(v);
        // Physics2D ignores disabled colliders, so only objects whose colliders EnableCollider has
        // turned on can be returned here.
        RaycastHit2D hit2D = Physics2D.Raycast(BaseRay, Vector2.zero);

        if (hit2D.collider != null)
        {
            return (hit2D.transform.name);
        }
        return string.Empty;
    }
}
