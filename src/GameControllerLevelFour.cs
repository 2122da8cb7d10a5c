/*
 * Runs the hidden-object rounds of levels 5 and 6. Awake resets state, hides every menu and game,
 * turns on the one game picked by GeneralSettings.gameNumberInLevel, and schedules StartGame.
 * StartGame sets Variables.startGame and starts either a count-up timer (level 5) or a 30-second
 * countdown (level 6). While that flag is true, Update handles the hint button's idle pulse, hint
 * expiry and the wrong-answer window. Public methods score finds, record misses and buy hints. The
 * pause, resume and coin-video handlers toggle Variables.startGame and pauseOn, switch the chosen
 * game off or on, and restart a single timer coroutine after StopAllCoroutines.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.UI;

public class GameControllerLevelFour : MonoBehaviour
{
	public ScriptsL4 scripts;
	public ItemsL4 items;
	public CombosL4 combos;
	public GamesL4 games;
	public MenusL4 menus;
	public HintL4 hints;
	public BingoL4 bingos;
	public MenuManager menuManager;
	
	//playtimer
	int playTime = 0;
	int minutes = 0;
	int seconds = 0;
	public Text timeText;
	
	//textovi za hidden objecte
	GameObject item1;
	GameObject item2;
	GameObject item3;
	GameObject item4;
	Text item1text;
	Text item2text;
	Text item3text;
	Text item4text;

	[HideInInspector]
	public int pointsSum = 0;
	[HideInInspector]
	public int numberOfHiddenObjects = 0;
	[HideInInspector]
	public Dictionary<string, string> hiddenObjectsDictionary;
	[HideInInspector]
	public float startGameTime;
	/// <summary>
	/// Set to 2 seconds by WrongAnswer; Update counts it down only while isWrongAnswer is true, and
	/// clears that flag when it reaches zero.
	/// </summary>
	[HideInInspector]
	public float timerForWrongAnswers;
	private bool isWrongAnswer = false;
	[HideInInspector]
	public int numberOfWrongAnswers = 0;
	private int timeInt;
	/// <summary>
	/// Seconds left on the level 6 countdown. Awake sets it to 30 and CountdownTimer decrements it.
	/// </summary>
	public int TimeInt {
		get { 
			return timeInt;
		}
		set { 
			timeInt = value;
		}
	}
	
	void Awake()
	{
		
		//playerprefs za level
		PlayerPrefs.SetInt("level", GeneralSettings.currentLevel);
		PlayerPrefs.Save();
		
		print("game in level " + GeneralSettings.currentLevel + ": " + GeneralSettings.gameNumberInLevel[GeneralSettings.currentLevel]);
		
		// Delay in seconds before the Invoke at the end of Awake calls StartGame.
		startGameTime = 1.25f;
		
		//resetovanje na 0 kada se restartuje
		pointsSum = numberOfHiddenObjects = 0;
		items.item1text.text = items.item4text.text = items.item3text.text = items.item2text.text = string.Empty;
		
		numberOfWrongAnswers = 0;
		
		// Caches the hashed state path so Animator state checks compare integers rather than
		// strings.
		bingos.bingoStateHash = Animator.StringToHash("Base Layer.Bingo2Animation");
		
		// Each Awake restarts the level 6 countdown at 30 seconds, which StartGame shows as
		// "00:30".
		timeInt = 30;
		
		//brojac za hints...koliko se cxesto pojavljuju
		hints.hintDisableTime = 5;
		// The hint button pulses after 10 seconds of inactivity, and a shown hint is cleared after
		// 5 seconds; see HintBtnInactivity and DisableHintAfterSeconds.
		hints.hintInactivityTime = 10.0f;
		
		//animacija za kolicinu novcicxa
		 hints.lostCoinsState= Animator.StringToHash("Base Layer.LoseCoins");
	  	 hints.buyCoinsState= Animator.StringToHash("Base Layer.BuyHints");
		
		//rokanje menija......................................
		//disableovanje svih menija na starcxu, da se ne overlapuju.............
		menuManager.disabledObjects = new GameObject[4];
		menuManager.disabledObjects[0] = menus.pauseMenu;
		menuManager.disabledObjects[1] = menus.highScoreMenu;
		menuManager.disabledObjects[2] = menus.penaltyPauseMenu;
		menuManager.disabledObjects[3] = menus.gamePlayMenu;
		menuManager.DisableObject(menus.pauseMenu);
		menuManager.DisableObject(menus.highScoreMenu);
		menuManager.DisableObject(menus.penaltyPauseMenu);
		menuManager.DisableObject(menus.gamePlayMenu);
		//....................................................................
		
		
		//proveravam u kojoj igri se nalazim i pustam te igre.....
		//pustam ga na 5 i 6 level
		//disable svih igara..
		games.game1.SetActive(false);
		games.game2.SetActive(false);
		games.game3.SetActive(false);
		games.game4.SetActive(false);
		games.game5.SetActive(false);
		games.game6.SetActive(false);
		games.gameTA.SetActive(false);
		
		
		//ako sam na petom levelu
		if (GeneralSettings.currentLevel == 5)
		{
			
			// The game number for level 5 selects one of game1 to game6; any other value activates
			// nothing.
			switch (GeneralSettings.gameNumberInLevel[5])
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
				default:
				break;
			}//switch
			
		}
		//ako sam na sestom levelu
		else if (GeneralSettings.currentLevel == 6)
		{
			
			// Level 6 has a single game, gameTA, selected by the value 1.
			int proveraIgreSestiLevel = GeneralSettings.gameNumberInLevel[6];
			
			switch(proveraIgreSestiLevel) 
			{
			case 1:
				if (!games.gameTA.activeSelf)
				{
					games.gameTA.SetActive(true);
				}
				break;
			default:
				break;
			}
		}
		else
		{
		}
		
		//startovanje igre posle animacije za pocxetak, na startGameTime
		Invoke("StartGame", startGameTime);
		
		//provera da li sam 10 novcicxa da mogu hint da pokrenem...da se pokrene dugme...
		CheckCoinsForHint();
		
		//zvuci
		SoundManager.Instance.BackgroundMenuMusicStop ();
		SoundManager.Instance.BackgroundMusicPlay ();
	}
	
	
	void StartGame()
	{
		menuManager.ShowMenu(menus.gamePlayMenu);
		// Must be set before the timer coroutines start, because their while loops test this flag
		// first and would exit at once if it were false.
		Variables.startGame = true;
		// A fresh round starts with an empty combo bar and no multiplier.
		combos.comboFull.fillAmount = 0;
		combos.combo2x = combos.combo3x = combos.combo4x = combos.combo5x = combos.combo6x = false;
		playTime = 0;
		seconds = 0;
		minutes = 0;
		
		//start playTimer-a samo za igru 5
		if (GeneralSettings.currentLevel == 5) {
			StartCoroutine (Playtimer ());
		} 
		else if (GeneralSettings.currentLevel == 6) {
			// Shows "00:30" straight away, because CountdownTimer waits a full second before its
			// first update.
			timeText.text = string.Format ("{0:00}:{1:00}", minutes, 30);
			StartCoroutine (CountdownTimer ());
		}
	}
	
	void Update()
	{
		if (Variables.startGame)
		{
			//deaktivira Hint nakon nekog vremena inaktivnosti, i svetluca
			HintBtnInactivity();
			
			//deaktivira hint nakon nekog vremena ako koriscxen
			DisableHintAfterSeconds();
			
			// Counts down the 2-second window opened by WrongAnswer, then closes it.
			if (isWrongAnswer)
			{
				timerForWrongAnswers -= Time.deltaTime;
				
				if (timerForWrongAnswers <= 0)
				{
					isWrongAnswer = false;
				}
			}
		}
	}
	
	/// <summary>
	/// Counts whole seconds up from zero while Variables.startGame is true. For example, playTime
	/// 125 gives seconds 125 % 60 = 5 and minutes 2, shown as "02:05". Minutes wrap at 60 because
	/// of the % 60.
	/// </summary>
	IEnumerator Playtimer() 
	{
		while (Variables.startGame) {
			yield return new WaitForSeconds (1f);
			playTime++;
			seconds = playTime % 60;
			minutes = (playTime / 60) % 60;
			timeText.text = string.Format ("{0:00}:{1:00}", minutes, seconds);
		}
	}
	
	/// <summary>
	/// Each second with time left, it plays the clock tick while 5 to 1 seconds remain, then
	/// decrements. Going from 6 to 5 is silent; going from 5 to 4 ticks. At 0 it keeps writing
	/// "mm:00" and replays the stop and end sounds every second until Variables.startGame turns
	/// false.
	/// </summary>
	IEnumerator CountdownTimer() 
	{
		while (Variables.startGame) {
			yield return new WaitForSeconds (1f);
			// timeInt 65 would give seconds 64 % 60 = 4 and minutes 1 after the decrement, shown
			// as "01:04".
			if (timeInt > 0) {
				
				if (timeInt <= 5 && timeInt > 0) {
					SoundManager.Instance.ClockPlay ();
				}
				
				timeInt--;
				seconds = timeInt % 60;
				minutes = (timeInt / 60) % 60;
				timeText.text = string.Format ("{0:00}:{1:00}", minutes, seconds);
			} 
			else {
				timeText.text = string.Format ("{0:00}:{1:00}", minutes, timeInt);
				SoundManager.Instance.ClockPlayStop ();
				SoundManager.Instance.ClockEndPlay();
			}
		}
	}
	
	/// <summary>
	/// Runs every frame while playing. The idle timer only counts down while no hint is shown and
	/// the coins cover one. When it passes below zero, the button animation and sound play once and
	/// the timer goes back to 10 seconds. Showing a hint or lacking coins holds the timer at 10.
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
			hints.hintInactivityTime = 10.0f;
		}
		else if(hints.hintOn || GeneralSettings.coins < GeneralSettings.coinsForHint)
		{
			hints.hintInactivityTime = 10.0f;
		}
	}
	
	/// <summary>
	/// The first branch only runs while a hint is shown, so the toggle below always sets hintOn to
	/// false.
	/// </summary>
	void DisableHintAfterSeconds()
	{
		if (hints.hintOn)
		{
			hints.hintDisableTime -= Time.deltaTime;
			if (hints.hintDisableTime <= 0)
			{
				hints.hintOn = !hints.hintOn;
				
				// FindGameObjectsWithTag returns only active objects, so only the hint markers
				// currently visible are switched off.
				GameObject[] hintObjects = GameObject.FindGameObjectsWithTag("Hint");
				for (int i = 0; i < hintObjects.Length; i++)
				{
					hintObjects[i].SetActive(false);
				}
				
				hints.hintInactivityTime = 10.0f;
				// Restores the 5-second lifetime here; DisableHint instead leaves it at 1.5
				// seconds, so the next hint after that call expires sooner.
				hints.hintDisableTime = 5;
				CheckCoinsForHint();
			}
		}
	}
	
	/// <summary>
	/// Started by PauseGame with the pause menu's Animator. It polls each frame until layer 0's
	/// current state reaches normalized time 1 (played through once), then turns the games off,
	/// stops the timers, clears the combo and hint, and swaps to menu music.
	/// </summary>
	public IEnumerator WaitForAnimation(Animator animator)
	{
		do
		{
			// Yields before the first check, so the state read is never taken on the frame the
			// pause began.
			yield return null;
			AnimatorStateInfo animState = animator.GetCurrentAnimatorStateInfo(0);
  		}
		while (animator.GetCurrentAnimatorStateInfo (0).normalizedTime < 1);
		
		
		
		games.gameTA.SetActive(false);
		// The game to turn off is always chosen from the level 5 setting, while gameTA above is
		// turned off on every level.
		switch (GeneralSettings.gameNumberInLevel[5])
		{
			case 1:
			games.game1.SetActive (false);
			break;                   
			case 2:
			games.game2.SetActive (false);
			break;                   
			case 3:                  
			games.game3.SetActive (false);
			break;                   
			case 4:                  
			games.game4.SetActive (false);
			break;                   
			case 5:                  
			games.game5.SetActive (false);
			break;                   
			case 6:
			games.game6.SetActive (false);
			break;
			default:
			break;
		}                            
		
		// Also stops the timer coroutine. Resuming, or either coin-video answer, starts a new
		// timer.
		StopAllCoroutines();
		ResetCombo();
		DisableHint();
		
		//zvukovi
		SoundManager.Instance.BackgroundMusicStop ();
		SoundManager.Instance.BackgroundMenuMusicPlay ();
		SoundManager.Instance.SoundClickPlay ();
	}
	
	public void PauseGame()
	{
		menuManager.ShowMenu (menus.pauseMenu);
		// Clearing startGame halts Update's hint and wrong-answer logic and makes the timer loops
		// exit at their next check.
		Variables.startGame = false;
		Variables.pauseOn = true;
		StartCoroutine (WaitForAnimation (menus.pauseMenu.GetComponent<Animator> ()));
	}
	
	public void ResumeGame()
	{
		Variables.startGame = true;
		Variables.pauseOn = false;
		// A pause answered within a second leaves its timer and its pending WaitForAnimation
		// running: end them, so only the timer started below runs.
		StopAllCoroutines();
		
		//start igre jer nisam stopirao, samo disable GameObject
		
		//start igara 5. i 6. levela
		// nije bitno koji je level, start koji mi je igra enable bice pokrenuta
		
		//u slucaju da se vratim iz pause, pokrecem igru koja je enable
		if (GeneralSettings.currentLevel == 5)
		{
			// Reactivates the same game WaitForAnimation or BuyCoins switched off. The activeSelf
			// guard skips games that were never turned off.
			switch (GeneralSettings.gameNumberInLevel[5])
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
				default:
				break;
			}
			// Started after StopAllCoroutines above, so exactly one timer runs; it continues from
			// the stored playTime.
			StartCoroutine (Playtimer ());
		}
		else if (GeneralSettings.currentLevel == 6)
		{
			int proveraIgreSestiLevel = GeneralSettings.gameNumberInLevel[6];
			
			switch(proveraIgreSestiLevel) 
			{
				case 1:
				if (!games.gameTA.activeSelf)
				{
					games.gameTA.SetActive(true);
				}
				break;
				default:
				break;
			}
			// Continues from the remaining timeInt, so a pause does not refill the countdown.
			StartCoroutine (CountdownTimer());
		}
		
		//zvuci
		SoundManager.Instance.BackgroundMenuMusicStop ();
		SoundManager.Instance.BackgroundMusicPlay ();
		SoundManager.Instance.SoundClickPlay ();
		// The gameplay menu is shown last, after the game and timer are back.
		menuManager.ShowMenu (menus.gamePlayMenu);
	}
	
	//menja vrednosti u listi sa hiddenim objectima (bukvalno briše text iz TextBox-ova i samim tim i odstranjuje hidden objecte
	//posle kliktanja na collider cxiji text strings su jednaki stringovima u Textboxovima
	public void ChangeObjectInList(string key, string value)
	{
		// Checks the four slots in order and handles only the first one whose text equals value.
		// If no slot matches, nothing changes.
		if (items.item1text.text.Equals (value))
		{
			SetAndRemoveText (items.item1text, items.item1AnimHolder);
		}
		else if (items.item2text.text.Equals (value))
		{
			SetAndRemoveText (items.item2text, items.item2AnimHolder);
		}
		else if (items.item3text.text.Equals (value))
		{
			SetAndRemoveText (items.item3text, items.item3AnimHolder);
		}
		else if (items.item4text.text.Equals (value))
		{
			SetAndRemoveText (items.item4text, items.item4AnimHolder);
		}
	}
	
	//novi text iz dictionary, ili nijedan text
	private void SetAndRemoveText(Text itemText, GameObject itemAnimationHolder)
	{
		// Reads the first dictionary entry before EnableCollider removes it, so the slot's new
		// text and the collider enabled next belong to the same entry. Once the dictionary is
		// empty, the slot is cleared and plays its disappear animation instead.
		if (hiddenObjectsDictionary.Count > 0) 
		{
			itemText.text = hiddenObjectsDictionary.First ().Value;
			itemAnimationHolder.animation.Play ("ItemsAnimation");
		} 
		else 
		{
			itemText.text = string.Empty;
			itemAnimationHolder.animation.Play ("ItemsDisapearAnimation");
		}
		
		//omogucava hiddenObject cxiji 2D collider je nakon klika izbacen i podesava se na disable
		EnableCollider();
	}
	
	//omogucava hiddenObject cxiji 2D collider je nakon klika izbacen i podesava se na disable
	public void EnableCollider()
	{
		// Turns on the 2D collider of the scene object for the first dictionary entry, which makes
		// it clickable and visible to HintTheObject, and then removes that entry. A key not listed
		// below enables nothing, but its entry is still removed.
		if (hiddenObjectsDictionary.Count > 0) //(Key) Ime sakrivenog objekta, (Value) Text
		{
			switch (hiddenObjectsDictionary.First().Key)
			{
				case "Avocado":
				// GameObject.Find only returns active objects, so each named object must be active
				// when its entry comes up.
				GameObject.Find("Object_1").collider2D.enabled = true;
				break;
				
				case "Baguette":
				GameObject.Find("Object_2").collider2D.enabled = true;
				break;
				
				case "Bird":
				GameObject.Find("Object_3").collider2D.enabled = true;
				break;
				
				case "Blueberry":
				GameObject.Find("Object_4").collider2D.enabled = true;
				break;
				
				case "Bottle":
				GameObject.Find("Object_6").collider2D.enabled = true;
				break;
				
				case "Bunny":
				GameObject.Find("Object_7").collider2D.enabled = true;
				break;
				
				case "Butterfly":
				GameObject.Find("Object_8").collider2D.enabled = true;
				break;
				
				case "Cabbage":
				GameObject.Find("Object_9").collider2D.enabled = true;
				break;
				
				case "Cucumber":
				GameObject.Find("Object_10").collider2D.enabled = true;
				break;
				
				case "Eggplant":
				GameObject.Find("Object_11").collider2D.enabled = true;
				break;
				
				case "Fish":
				GameObject.Find("Object_12").collider2D.enabled = true;
				break;
				
				case "Flute":
				GameObject.Find("Object_13").collider2D.enabled = true;
				break;
				
				case "Hammer":
				GameObject.Find("Object_14").collider2D.enabled = true;
				break;
				
				case "Hourglass":
				GameObject.Find("Object_15").collider2D.enabled = true;
				break;
				
				case "Knife":
				GameObject.Find("Object_16").collider2D.enabled = true;
				break;
				
				case "Lantern":
				GameObject.Find("Object_17").collider2D.enabled = true;
				break;
				
				case "Mojito":
				GameObject.Find("Object_18").collider2D.enabled = true;
				break;
				
				case "Light Bulb":
				GameObject.Find("Object_19").collider2D.enabled = true;
				break;
				
				case "Lips":
				GameObject.Find("Object_20").collider2D.enabled = true;
				break;
				
				case "Lollipop":
				GameObject.Find("Object_21").collider2D.enabled = true;
				break;
				
				case "Mouse Trap":
				GameObject.Find("Object_22").collider2D.enabled = true;
				break;
				
				case "Muffin":
				GameObject.Find("Object_23").collider2D.enabled = true;
				break;
				
				case "Mushroom":
				GameObject.Find("Object_24").collider2D.enabled = true;
				break;
				
				case "Palm":
				GameObject.Find("Object_25").collider2D.enabled = true;
				break;
				
				case "Pan":
				GameObject.Find("Object_26").collider2D.enabled = true;
				break;
				
				case "Paper Clip":
				GameObject.Find("Object_27").collider2D.enabled = true;
				break;
				
				case "Paper Plane":
				GameObject.Find("Object_28").collider2D.enabled = true;
				break;
				
				case "Yellow Bell Pepper":
				GameObject.Find("Object_29").collider2D.enabled = true;
				break;
				
				case "Red Bell Pepper":
				GameObject.Find("Object_30").collider2D.enabled = true;
				break;
				
				case "Pineapple":
				GameObject.Find("Object_31").collider2D.enabled = true;
				break;
				
				case "Plates":
				GameObject.Find("Object_32").collider2D.enabled = true;
				break;
				
				case "Pocket Watch":
				GameObject.Find("Object_33").collider2D.enabled = true;
				break;
				
				case "Pumpkin":
				GameObject.Find("Object_34").collider2D.enabled = true;
				break;
				
				case "Radio":
				GameObject.Find("Object_35").collider2D.enabled = true;
				break;
				
				case "Radishes":
				GameObject.Find("Object_36").collider2D.enabled = true;
				break;
				
				case "Rolling Pin":
				GameObject.Find("Object_37").collider2D.enabled = true;
				break;
				
				case "Rag":
				GameObject.Find("Object_38").collider2D.enabled = true;
				break;
				
				case "Shell":
				GameObject.Find("Object_39").collider2D.enabled = true;
				break;
				
				case "Tomato":
				GameObject.Find("Object_40").collider2D.enabled = true;
				break;
				
				case "Trumpet":
				GameObject.Find("Object_41").collider2D.enabled = true;
				break;
				
				case "Umbrella":
				GameObject.Find("Object_42").collider2D.enabled = true;
				break;
				
				case "Corn":
				GameObject.Find("Object_43").collider2D.enabled = true;
				break;
			}//switch
			
			//brise skriveni objekat iz recnika
			hiddenObjectsDictionary.Remove(hiddenObjectsDictionary.First().Key);
		}//if
	}
	
	public void AddScore(int pointsPerObject)
	{
		// The first set flag wins. FillCombo keeps only one set except during its own steps.
		// Example: combo3x with 10 points adds 30; no flag set adds 10. The total is mirrored into
		// GeneralSettings.pointsSum.
		if (combos.combo2x)
		{
			pointsSum += 2 * (pointsPerObject);
		}
		else if (combos.combo3x)
		{
			pointsSum += 3 * (pointsPerObject);
			
		}
		else if (combos.combo4x)
		{
			pointsSum += 4 * (pointsPerObject);
			
		}
		else if (combos.combo5x)
		{
			pointsSum += 5 * (pointsPerObject);
		}
		else if (combos.combo6x)
		{
			pointsSum += 6 * (pointsPerObject);
		}
		else
		{
			pointsSum += (1) * pointsPerObject;
		}
		
		GeneralSettings.pointsSum = pointsSum;
	}
	
	/// <summary>
	/// Moves the combo up one step per call and refills the bar. An empty bar starts 2x. A partly
	/// drained bar with 2x becomes 3x, and so on up to 6x, which stays 6x. Each branch sets
	/// fillAmount to 1, so the later checks for fillAmount &lt; 1 fail and only one step happens
	/// per call.
	/// </summary>
	public void FillCombo()
	{
		//nema combo ako broj uzetih objekata nije veci od 0
		if (numberOfHiddenObjects > 0)
		{
			// Example: with the bar at 0 the first branch gives 2x at full; a later call with the
			// bar at 0.6 and 2x set gives 3x at full.
			if (combos.comboFull.fillAmount == 0)
			{
				combos.comboFull.fillAmount = 1;
				combos.combo2x = true;
			}
			
			if (combos.comboFull.fillAmount < 1 && combos.combo2x == true)
			{
				combos.comboFull.fillAmount = 1;
				combos.combo2x = false;
				combos.combo3x = true;
			}
			
			if (combos.comboFull.fillAmount < 1 && combos.combo3x == true)
			{
				combos.comboFull.fillAmount = 1;
				combos.combo2x = combos.combo3x = false;
				combos.combo4x = true;
			}
			
			if (combos.comboFull.fillAmount < 1 && combos.combo4x == true)
			{
				combos.comboFull.fillAmount = 1;
				combos.combo2x = combos.combo3x = combos.combo4x =  false;
				combos.combo5x = true;
			}
			
			if (combos.comboFull.fillAmount < 1 && combos.combo5x == true)
			{
				combos.comboFull.fillAmount = 1;
				combos.combo2x = combos.combo3x = combos.combo4x = combos.combo5x = false;
				combos.combo6x = true;
			}
			
			if (combos.comboFull.fillAmount < 1 && combos.combo6x == true)
			{
				combos.comboFull.fillAmount = 1;
				combos.combo2x = combos.combo3x = combos.combo4x = combos.combo5x = false;
				combos.combo6x = true;
			}
		}
		
		// The correct-answer sound and the idle-timer reset happen even when no objects have been
		// found and the combo is skipped.
		SoundManager.Instance.SoundCorrectPlay ();
		hints.hintInactivityTime = 10.0f;
	}
	
	/// <summary>
	/// Drains the bar by about one third per second while any multiplier is set, so a full bar of 1
	/// empties in about three seconds. Reaching zero clears every multiplier, and AddScore then
	/// falls back to 1x.
	/// </summary>
	public void ComboByTime()
	{
		//1 pokrece 6 combo-a umanjuje se za 0.33f u intervalu posle 10 sekundi vreme dolazi do nule ugasi svih 6 combo-a
		//6  (0.33f * 10) = 10
		
		if (combos.combo2x) //1
		{
			combos.comboFull.fillAmount -= 0.333333333f * Time.deltaTime;
			
			if (combos.comboFull.fillAmount <= 0)
			{
				combos.combo2x = combos.combo3x = combos.combo4x = combos.combo5x = combos.combo6x = false;
			}
		}
		else if (combos.combo3x)
		{
			// The flags checked earlier in this chain are cleared, so only the highest one that is
			// active stays set.
			combos.combo2x = false;
			combos.comboFull.fillAmount -= 0.333333333f * Time.deltaTime;
			
			if (combos.comboFull.fillAmount <= 0)
			{
				combos.combo2x = combos.combo3x = combos.combo4x = combos.combo5x = combos.combo6x = false;
			}
		}
		else if (combos.combo4x)
		{
			combos.combo2x = combos.combo3x = false;
			combos.comboFull.fillAmount -= 0.333333333f * Time.deltaTime;
			
			if (combos.comboFull.fillAmount <= 0)
			{
				combos.combo2x = combos.combo3x = combos.combo4x = combos.combo5x = combos.combo6x = false;
			}
		}
		else if (combos.combo5x)
		{
			combos.combo2x = combos.combo3x = combos.combo4x = false;
			combos.comboFull.fillAmount -= 0.333333333f * Time.deltaTime;
			
			if (combos.comboFull.fillAmount <= 0)
			{
				combos.combo2x = combos.combo3x = combos.combo4x = combos.combo5x = combos.combo6x = false;
			}
		}
		else if (combos.combo6x)
		{
			combos.combo2x = combos.combo3x = combos.combo4x = combos.combo5x = false;
			combos.comboFull.fillAmount -= 0.333333333f * Time.deltaTime;
			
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
	
	//wrong answer se postavlja na object i kada je kliknuo tu hoce da sama sebe stavi disable
	public void WrongAnswer()
	{
		isWrongAnswer = true;
		// The window starts at 2 seconds; numberOfWrongAnswers is incremented below while it is
		// still positive.
		timerForWrongAnswers = 2f;
		
		//uzima kordinate gde je kliknuto da bi se wrongAnswer object postavio na tu poziciju
		//teksture prelaze na sloj ispred radi hint objekta
		Ray ray;
		// The ray's origin is the tapped point in world space; z is then forced to 20 so the
		// marker sits at a fixed depth.
		ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		Vector3 tap = ray.origin;
		
		//uzimam objekat iz pool-a
		GameObject go = WrongAnswerObjectPooler.instance.GetPooledObject();
		
		// With the pool exhausted, it returns before the sound, combo reset, hint removal and
		// count, so that miss is not counted.
		if (go == null)
		{
			return;
		}
		go.transform.position = new Vector3(tap.x, tap.y, 20);
		go.transform.rotation = transform.rotation;
		go.SetActive(true);
		
		SoundManager.Instance.SoundWrongPlay ();
		
		// Each miss schedules its own reset. The earliest pending one clears the whole count,
		// whatever misses came after it.
		Invoke("NumberOfWrongAnswersReset", 3f);
		
		//NEMA combo ako greška izbacen counter za 3 sec
		ResetCombo();

		//briše hint objekat uz tekstura od greške ako je aktivan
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
	/// Only acts when a miss has been counted. It zeroes the count and the window, and hides the
	/// active wrong-answer markers.
	/// </summary>
	public void ResetWrongAnswers()
	{
		if (numberOfWrongAnswers > 0)
		{
			numberOfWrongAnswers = 0;
			timerForWrongAnswers = 0;
			GameObject[] wrongAnswers = GameObject.FindGameObjectsWithTag("WrongAnswer");
			for (int i = 0; i < wrongAnswers.Length; i++)
			{
				wrongAnswers[i].SetActive(false);
			}
		}
	}
	
	public void NumberOfWrongAnswersReset()
	{
		numberOfWrongAnswers = 0;
	}
	
	public void PauseGameOnFiveWrongAnswers()
	{
		// The pause menu animation from PauseGame still plays, and WaitForAnimation still follows
		// it, but the penalty menu is shown on top.
		if (numberOfWrongAnswers >= 5)
		{
			PauseGame();
			menuManager.ShowMenu(menus.penaltyPauseMenu);
			// SendMessage calls Start on the components of the penalty menu script's object,
			// restarting its setup each time a penalty occurs.
			scripts.penaltyPauseMenuScript.SendMessage ("Start");
		}
	}
	
	//brise se combo
	public void ResetCombo()
	{
		combos.combo2x = combos.combo3x = combos.combo4x = combos.combo5x = combos.combo6x = false;
		combos.comboFull.fillAmount = 0;
	}
	
	//HINT
	public void Hint()
	{
		//provera da nema vec ukljucenog hinta
		if (!hints.hintOn)
		{
			//provera da igrac ima dovoljno novcic da pokrene hint
			if (GeneralSettings.coins >= GeneralSettings.coinsForHint)
			{
				// The deduction is saved to PlayerPrefs immediately, before the hint is placed.
				GeneralSettings.coins -= GeneralSettings.coinsForHint;
				
				PlayerPrefs.SetInt ("coins", GeneralSettings.coins);
				PlayerPrefs.Save ();
				
				// Only enables the button when enough coins remain after the deduction.
				// HintTheObject disables it once a marker is shown.
				CheckCoinsForHint();
				
				HintTheObject();
				
			}
			else
			{
				Debug.LogWarning("coins<: ");
				// Too few coins pauses play and opens the coin-video menu.
				BuyCoins();
			}
		}
		
		ResetCombo();
		SoundManager.Instance.SoundClickPlay ();
	}
	
	void HintTheObject()
	{
		// Marks the first child of "HiddenObjects" whose collider is enabled. EnableCollider turns
		// those colliders on as objects enter the list. Only one marker is placed per call,
		// because of the break.
		GameObject hiddenObjects = GameObject.Find("HiddenObjects");
		int childrenOfhiddenObjects = hiddenObjects.transform.childCount;
		for (int i = 0; i < childrenOfhiddenObjects; i++)
		{
			if (hiddenObjects.transform.GetChild(i).collider2D.enabled == true)
			{
				//uzimam objekat iz pool-a
				GameObject go = HintObjectPooler.instance.GetPooledObject();
				
				if (go == null)
				{
					return;
				}
				
				// hintOn is set only after a pooled marker is obtained. If the pool is empty, no
				// hint is recorded and the button stays enabled.
				hints.hintOn = true;
				//postavljam mu poziciju na poziciju neotkrivenog objecta
				go.transform.position = new Vector3(hiddenObjects.transform.GetChild(i).transform.position.x, hiddenObjects.transform.GetChild(i).transform.position.y, 20);
				go.transform.rotation = hiddenObjects.transform.GetChild(i).transform.rotation;
				
				//aktiviram dohvaceniOdgovarajuciHintObjekat
				//da bi u editoru mogao da ga vidim
				go.SetActive(true);
				
				//skidanje aktivnosti hint dugmeta
				if(go.activeInHierarchy)
				{
					DisableBtnHint();
				}
				
				break;
			}
		}
	}
	
	/// <summary>
	/// Clears any shown hint and leaves a 1.5-second lifetime for the next one. It re-enables the
	/// hint button whatever the coin balance.
	/// </summary>
	public void DisableHint()
	{
		hints.hintOn = false;
		hints.hintDisableTime = 1.5f;
		hints.hintInactivityTime = 10.0f;
		GameObject[] hintObjects = GameObject.FindGameObjectsWithTag("Hint");
		for (int i = 0; i < hintObjects.Length; i++)
		{
			hintObjects[i].SetActive(false);
		}
		
		hints.hintInactivityTime = 10.0f;
		EnableBtnHint();
	}
	
	private void CheckCoinsForHint()
	{
		// Never disables the button; disabling happens only through DisableBtnHint when a hint is
		// shown.
		if (GeneralSettings.coins >= GeneralSettings.coinsForHint)
		{
			EnableBtnHint();
		}
	}
	
	private void EnableBtnHint()
	{
		hints.btnHint.interactable = true;
	}
	
	private void DisableBtnHint()
	{
		
			hints.btnHint.interactable = false;
	}
	
	/// <summary>
	/// Pauses like PauseGame: it clears startGame, sets pauseOn and turns the running game off
	/// directly rather than after an animation. A UnityException thrown along the way is logged,
	/// and the rest of the steps are skipped.
	/// </summary>
	private void BuyCoins()
	{
		try
		{
			menuManager.ShowMenu (menus.videoForCoinsMenu);
			Variables.startGame = false;
			Variables.pauseOn = true;
			
			if (GeneralSettings.currentLevel == 5)
			{
				switch (GeneralSettings.gameNumberInLevel [5])
				{
						//disable igrice dok je pauzirana
					case 1:
						if (games.game1.activeSelf)
							games.game1.SetActive (false);
						break;
					case 2:
						if (games.game2.activeSelf)
							games.game2.SetActive (false);
						break;
					case 3:
						if (games.game3.activeSelf)
							games.game3.SetActive (false);
						break;
					case 4:
						if (games.game4.activeSelf)
							games.game4.SetActive (false);
						break;
					case 5:                      
						if (games.game5.activeSelf)
							games.game5.SetActive (false);
						break;
					case 6:                      
						if (games.game6.activeSelf)
							games.game6.SetActive (false);
						break;
					default:
						break;
				}
			}
			else if (GeneralSettings.currentLevel == 6)
			{
				int proveraIgreSestiLevel = GeneralSettings.gameNumberInLevel [6];
				
				switch (proveraIgreSestiLevel) 
				{
					case 1:
						if (games.gameTA.activeSelf)
							games.gameTA.SetActive(false);
						break;
					default:
						break;
				}
			}
			
			ResetCombo ();
			DisableHint ();
			
			SoundManager.Instance.BackgroundMusicStop ();
			SoundManager.Instance.BackgroundMenuMusicPlay ();
			SoundManager.Instance.SoundClickPlay ();
		}
		catch ( UnityException ex)
		{
			Debug.LogError ("ex.Message: " + ex.Message);
		}
	}
	
	/// <summary>
	/// Plays the ad and resumes play in the same call; it restores the state BuyCoins paused, just
	/// as VideoForCoinsNo does.
	/// </summary>
	public void VideoForCoinsYes()
	{
		//prikazanje reklame
		BannerAndInterstital.Instance.WatcUnityAdsVideoForCoins();
		
		Variables.startGame = true;
		Variables.pauseOn = false;
		// Stops any leftover timer so that only the one started below runs.
		StopAllCoroutines();
		
		if (GeneralSettings.currentLevel == 5)
		{
			switch (GeneralSettings.gameNumberInLevel[5])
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
				default:
					break;
			}
			StartCoroutine (Playtimer ());
		}
		else if (GeneralSettings.currentLevel == 6)
		{
			int proveraIgreSestiLevel = GeneralSettings.gameNumberInLevel[6];
			
			switch(proveraIgreSestiLevel) 
			{
				case 1:
					if (!games.gameTA.activeSelf)
					{
						games.gameTA.SetActive(true);
					}
					break;
				default:
					break;
			}
			StartCoroutine (CountdownTimer());
		}
		
		//zvuci
		SoundManager.Instance.BackgroundMenuMusicStop ();
		SoundManager.Instance.BackgroundMusicPlay ();
		SoundManager.Instance.SoundClickPlay ();
		SoundManager.Instance.SoundClickPlay ();
		menuManager.ShowMenu (menus.gamePlayMenu);
	}
	
	/// <summary>
	/// Resumes without the ad: it reactivates the chosen game, restarts one timer from its stored
	/// value and returns to the gameplay menu.
	/// </summary>
	public void VideoForCoinsNo()
	{
		Variables.startGame = true;
		Variables.pauseOn = false;
		StopAllCoroutines();
		
		if (GeneralSettings.currentLevel == 5)
		{
			switch (GeneralSettings.gameNumberInLevel[5])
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
				default:
					break;
			}
			StartCoroutine (Playtimer ());
		}
		else if (GeneralSettings.currentLevel == 6)
		{
			int proveraIgreSestiLevel = GeneralSettings.gameNumberInLevel[6];
			
			switch(proveraIgreSestiLevel) 
			{
				case 1:
					if (!games.gameTA.activeSelf)
					{
						games.gameTA.SetActive(true);
					}
					break;
				default:
					break;
			}
			StartCoroutine (CountdownTimer());
		}
		
		//zvuci
		SoundManager.Instance.BackgroundMenuMusicStop ();
		SoundManager.Instance.BackgroundMusicPlay ();
		SoundManager.Instance.SoundClickPlay ();
		SoundManager.Instance.SoundClickPlay ();
		menuManager.ShowMenu (menus.gamePlayMenu);
	}
	
	/// <summary>
	/// Turns a screen position into world space and casts a zero-length 2D ray there. This returns
	/// whichever collider contains the point. The result is the name of the hit object, or an empty
	/// string when nothing is hit.
	/// </summary>
	public string RaycastFunct2D(Vector3 v)
	{
		string itemName = string.Empty;
		
		//pravljenje zrake u processScreen tacki gde je kliknuta
		Vector2 ScreenPosition = Camera.main.ScreenToWorldPoint(v);
		RaycastHit2D hit = Physics2D.Raycast(ScreenPosition, Vector2.zero);
		
		if (hit.collider != null)
		{
			itemName = hit.transform.name;
		
			return itemName;
		}
		else
		{
			return string.Empty;
		}
	}
}
