/*
 * Runs one play session of a hidden-object scene chosen by GeneralSettings.world2CurrentLevel:
 * level 4 shows one of six games with a count-up clock, and level 5 shows the timed game with a
 * 30-second countdown. Awake resets state, shows the selected game and schedules StartGame after
 * 1.25 s. StartGame raises the static Variables.startGame flag, which gates Update and keeps the
 * timer coroutines looping. PauseGame and BuyCoins clear that flag, and ResumeGame or the
 * coin-offer answers raise it again and start a fresh timer. Each find passes through
 * ChangeObjectInList, SetAndRemoveText and EnableCollider, which use hiddenObjectsDictionary as a
 * queue of objects still to reveal.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.UI;

public class GameControllerLevelEight : MonoBehaviour
{
	/// <summary>
	/// These inspector-set groups are read and written directly below: combos holds the multiplier
	/// flags and bar, hints the hint timers and button, menus and games the objects that are shown
	/// and hidden.
	/// </summary>
	public ScriptsL8 scripts;
	public ItemsL8 items;
	public CombosL8 combos;
	public GamesL8 games;
	public MenusL8 menus; 
	public HintL8 hints;
	public BingoL8 bingos;
	public MenuManager menuManager;
	
	/// <summary>
	/// Seconds counted by the count-up clock; minutes and seconds are derived from it, or from
	/// timeInt in countdown mode, only for the on-screen text.
	/// </summary>
	private int playTime;
	private int minutes;
	private int seconds;
	public Text timeText;
	
	private GameObject item1, item2, item3, item4;
	private Text item1text, item2text, item3text, item4text;
	
	/// <summary>
	/// Running score; AddScore adds to it and copies it to GeneralSettings.world2PointsSum.
	/// </summary>
	[HideInInspector] public int pointsSum;
	[HideInInspector] public int numberOfHiddenObjects;
	/// <summary>
	/// Key is matched by EnableCollider to a scene object, and value is the text placed in an item
	/// slot; the first entry is the next one to reveal. It must be set before any find is
	/// processed, since Count is read without a null check.
	/// </summary>
	[HideInInspector] public Dictionary<string, string> hiddenObjectsDictionary;
	
	[HideInInspector] public float startGameTime;
	[HideInInspector] public float timerForWrongAnswers;
	private bool isWrongAnswer;
	/// <summary>
	/// Misses counted by WrongAnswer; PauseGameOnFiveWrongAnswers acts at 5, and each miss
	/// schedules a reset to 0 three seconds later.
	/// </summary>
	[HideInInspector] public int numberOfWrongAnswers;

	/// <summary>
	/// Seconds left on the level 5 countdown, starting at 30. Setting it through TimeInt while the
	/// countdown runs takes effect at the next tick, e.g. 10 shows 00:09 a second later.
	/// </summary>
	private int timeInt;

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
		PlayerPrefs.SetInt("world2Level",GeneralSettings.world2CurrentLevel);
		PlayerPrefs.SetInt("world",GeneralSettings.currentWorld);
		PlayerPrefs.Save();
		print("game in level " + GeneralSettings.world2CurrentLevel + ": " + GeneralSettings.world2GameNumberInLevel[GeneralSettings.world2CurrentLevel]);
		
		startGameTime = 1.25f;
		pointsSum = numberOfHiddenObjects = 0;
		// Item slots start blank; SetAndRemoveText fills them as objects are found.
		items.item1text.text = items.item2text.text = items.item3text.text = items.item4text.text = string.Empty;
		timerForWrongAnswers = 0f;
		numberOfWrongAnswers = 0;
		
		bingos.bingoStateHash = Animator.StringToHash("Base Layer.Bingo2Animation");
		timeInt = 30;
		
		// A hint marker stays up 1.5 s, and the hint-button prompt fires after 10 s;
		// DisableHintAfterSeconds and HintBtnInactivity count these down.
		hints.hintDisableTime = 1.5f;
		hints.hintInactivityTime = 10;
		hints.lostCoinsState = Animator.StringToHash("Base Layer.LoseCoins");
		hints.buyCoinsState = Animator.StringToHash("Base Layer.BuyHints");
		
		// The menu manager receives these four menus, and each is hidden; StartGame later shows
		// only the gameplay menu.
		menuManager.disabledObjects = new GameObject[4];
		menuManager.disabledObjects[0] = menus.pauseMenu;
		menuManager.disabledObjects[1] = menus.highScoreMenu;
		menuManager.disabledObjects[2] = menus.penaltyPauseMenu;
		menuManager.disabledObjects[3] = menus.gamePlayMenu;
		
		menuManager.DisableObject(menus.pauseMenu);
		menuManager.DisableObject(menus.highScoreMenu);
		menuManager.DisableObject(menus.penaltyPauseMenu);
		menuManager.DisableObject(menus.gamePlayMenu);
		
		// All levels
		games.game1.SetActive(false);
		games.game2.SetActive(false);
		games.game3.SetActive(false);
		games.game4.SetActive(false);
		games.game5.SetActive(false);
		games.game6.SetActive(false);
		games.gameTA.SetActive(false);
		

		// At most one game is shown: for level 4 the number in world2GameNumberInLevel[4] picks
		// game1 to game6; for level 5 only value 1 shows gameTA. Any other level or value leaves
		// every game hidden.
		if (GeneralSettings.world2CurrentLevel == 4) {
			switch (GeneralSettings.world2GameNumberInLevel[4]) {
			case 1: if (!games.game1.activeSelf) { games.game1.SetActive(true); } 	break;
			case 2: if (!games.game2.activeSelf) { games.game2.SetActive(true); } 	break;
			case 3: if (!games.game3.activeSelf) { games.game3.SetActive (true); } 	break;
			case 4: if (!games.game4.activeSelf) { games.game4.SetActive (true); } 	break;
			case 5: if (!games.game5.activeSelf) { games.game5.SetActive (true); } 	break;
			case 6: if (!games.game6.activeSelf) { games.game6.SetActive (true); } 	break;
			}
		} else if (GeneralSettings.world2CurrentLevel == 5) {
			int gameNumberInLevel = GeneralSettings.world2GameNumberInLevel[5];
			switch (gameNumberInLevel) {
			case 1: if (!games.gameTA.activeSelf) { games.gameTA.SetActive(true); } break;
			}
		}


		
		// Until StartGame raises Variables.startGame, Update does nothing.
		Invoke("StartGame",startGameTime);
		
		CheckCoinsForHint();
		
		SoundManager.Instance.BackgroundMenuMusicStop();
		SoundManager.Instance.BackgroundMusicPlay();
	}
	
	/// <summary>
	/// Shows the gameplay menu, raises the shared flag, clears combo and clock, then starts the
	/// count-up timer for level 4 or the countdown for level 5. Any other level gets no timer.
	/// </summary>
	private void StartGame () 
	{
		menuManager.ShowMenu(menus.gamePlayMenu);
		
		Variables.startGame = true; 
		
		combos.comboFull.fillAmount = 0;
		combos.combo2x = combos.combo3x = combos.combo4x = combos.combo5x = combos.combo6x = false;

		playTime = 0;
		seconds = 0;
		minutes = 0;

		if (GeneralSettings.world2CurrentLevel == 4) {
			StartCoroutine(Playtimer());
		} else if (GeneralSettings.world2CurrentLevel == 5) {
			// The first countdown tick is a second away, so 00:30 is written now; the literal 30
			// matches timeInt as set in Awake.
			timeText.text = string.Format("{0:00}:{1:00}", minutes, 30);
			StartCoroutine(CountdownTimer());
		}
	}
	
	/// <summary>
	/// The hint timers and the wrong-answer window advance only while play is on, so they freeze
	/// behind pause menus.
	/// </summary>
	void Update()
	{
		if(Variables.startGame)
		{
			HintBtnInactivity();
		    DisableHintAfterSeconds();
			
			if(isWrongAnswer)
			{
				timerForWrongAnswers -= Time.deltaTime;
				if(timerForWrongAnswers <= 0)
				{
					isWrongAnswer = false;
				}
			}
			
		}
	}
	
	/// <summary>
	/// After each one-second wait playTime grows by 1 and is shown as mm:ss, e.g. 125 gives 02:05;
	/// minutes wrap at 60, so 3600 shows 00:00. playTime is not reset on resume, so the count
	/// continues where it stopped.
	/// </summary>
	private IEnumerator Playtimer()
	{
		while(Variables.startGame)
		{
			yield return new WaitForSeconds(1f);			
			playTime++;
			seconds = playTime % 60;
			minutes = (playTime / 60) % 60;
			timeText.text = string.Format("{0:00}:{1:00}", minutes, seconds);
		}
	}
	
	/// <summary>
	/// Each second with timeInt above 0, the clock sound plays for the values 5 down to 1 and then
	/// timeInt drops, so 30 shows 00:29 after the first tick. At 0, each further tick rewrites
	/// 00:00 and plays the stop and end sounds until the flag clears.
	/// </summary>
	private IEnumerator CountdownTimer()
	{     
		while(Variables.startGame)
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
			else //end game
			{
				timeText.text = string.Format("{0:00}:{1:00}", minutes, timeInt);
				SoundManager.Instance.ClockPlayStop();
				SoundManager.Instance.ClockEndPlay();
			}
			
		}
	}
	
	/// <summary>
	/// While no hint shows and coins cover one, the countdown runs from 10. Once it drops below 0,
	/// the button animation and sound play and it restarts at 10. A shown hint or a short balance
	/// holds it at 10. FillCombo also resets it, so the prompt needs 10 s without a find.
	/// </summary>
	private void HintBtnInactivity()
	{
		if(hints.hintInactivityTime >= 0f  && !hints.hintOn && GeneralSettings.coins >= GeneralSettings.coinsForHint)
		{
			hints.hintInactivityTime -= Time.deltaTime;
		}
		else if(!hints.hintOn && GeneralSettings.coins >= GeneralSettings.coinsForHint)
		{
			hints.buttonHintAnimHolder.animation.Play();
			SoundManager.Instance.SoundHintInactivity();
			hints.hintInactivityTime = 10f;
		}
		else if(hints.hintOn || GeneralSettings.coins < GeneralSettings.coinsForHint)
		{
			hints.hintInactivityTime = 10f;	
		}
	}
	
	/// <summary>
	/// When hintDisableTime reaches 0, the hint is turned off and the markers are hidden. Both hint
	/// timers are reset, and the button is re-enabled if coins still cover a hint.
	/// </summary>
	private void DisableHintAfterSeconds()
	{
		if(hints.hintOn)
		{
			hints.hintDisableTime -= Time.deltaTime;
			if(hints.hintDisableTime <= 0f)
			{
				hints.hintOn = !hints.hintOn;
				
				// FindGameObjectsWithTag returns only active objects, which here are the markers
				// on screen.
				GameObject[] HintsAnimationArray = GameObject.FindGameObjectsWithTag("Hint");
				for(int i = 0 ; i < HintsAnimationArray.Length ; i++)
				{
					HintsAnimationArray[i].SetActive(false);
				}
				
				hints.hintInactivityTime = 10.0f;
				hints.hintDisableTime = 1.5f;
				
				CheckCoinsForHint();
			}
		}
	}

	/// <summary>
	/// Started by PauseGame; polls each frame until the pause menu's layer-0 state reaches
	/// normalizedTime 1, meaning its animation has played through once. Only then does it hide the
	/// game, stop the timers, clear combo and hint, and switch to menu music.
	/// </summary>
	public IEnumerator WaitForAnimation(Animator animator)
	{
		AnimatorStateInfo stateInfo;
		do
		{
			yield return null;
			stateInfo = animator.GetCurrentAnimatorStateInfo(0); //0 (friendly index) base layer
		}
		while (stateInfo.normalizedTime < 1.0f);

		// gameTA is always hidden, along with the game picked by the level-4 slot number,
		// whichever level is current.
		games.gameTA.SetActive(false);
		switch (GeneralSettings.world2GameNumberInLevel[4]) {
		case 1: games.game1.SetActive(false); break;
		case 2: games.game2.SetActive(false); break;
		case 3: games.game3.SetActive(false); break;
		case 4: games.game4.SetActive(false); break;
		case 5: games.game5.SetActive(false); break;
		case 6: games.game6.SetActive(false); break;
		}

		// Ends the timer now rather than at its next one-second check.
		StopAllCoroutines();

		ResetCombo();
		DisableHint();

		SoundManager.Instance.BackgroundMusicStop();
		SoundManager.Instance.BackgroundMenuMusicPlay();
		SoundManager.Instance.SoundClickPlay();

	}
	
	/// <summary>
	/// The timers exit at their next check, and the game stays visible until WaitForAnimation sees
	/// the menu animation end.
	/// </summary>
	public void PauseGame()
	{
		menuManager.ShowMenu(menus.pauseMenu);
		Variables.startGame = false;
		Variables.pauseOn = true;

		StartCoroutine(WaitForAnimation(menus.pauseMenu.GetComponent<Animator>()));
	}
	
	/// <summary>
	/// Re-shows the selected game and starts a new timer for the level; playTime and timeInt were
	/// kept, so the clock continues.
	/// </summary>
	public void ResumeGame()
	{
		Variables.startGame = true;
		Variables.pauseOn = false;
		// A pause answered within a second leaves its timer and its pending WaitForAnimation
		// running: end them, so only the timer started below runs.
		StopAllCoroutines();
	
		if (GeneralSettings.world2CurrentLevel == 4) {
			switch (GeneralSettings.world2GameNumberInLevel[4]) {
			case 1: if (!games.game1.activeSelf) { games.game1.SetActive(true); } 	break;
			case 2: if (!games.game2.activeSelf) { games.game2.SetActive(true); } 	break;
			case 3: if (!games.game3.activeSelf) { games.game3.SetActive (true); } 	break;
			case 4: if (!games.game4.activeSelf) { games.game4.SetActive (true); } 	break;
			case 5: if (!games.game5.activeSelf) { games.game5.SetActive (true); } 	break;
			case 6: if (!games.game6.activeSelf) { games.game6.SetActive (true); } 	break;
			}

			StartCoroutine(Playtimer());
		} else if (GeneralSettings.world2CurrentLevel == 5) {		
			int gameNumberInLevel = GeneralSettings.world2GameNumberInLevel[5];
			switch (gameNumberInLevel) {
				case 1: if (!games.gameTA.activeSelf) { games.gameTA.SetActive(true); } break;
			}

			StartCoroutine(CountdownTimer());
		}		

		SoundManager.Instance.BackgroundMenuMusicStop();
		SoundManager.Instance.BackgroundMusicPlay();
		
		SoundManager.Instance.SoundClickPlay();
		
		menuManager.ShowMenu(menus.gamePlayMenu);		
	}
	
	/// <summary>
	/// The first of the four slots whose text equals value gets the next queued object, or goes
	/// blank when the queue is empty. If no slot matches, nothing changes and the queue is left
	/// alone.
	/// </summary>
	public void ChangeObjectInList(string key, string value)
	{
		if(items.item1text.text.Equals(value))
		{
			SetAndRemoveText(items.item1text, items.item1AnimHolder);
		}
		else if(items.item2text.text.Equals(value))
		{
			SetAndRemoveText(items.item2text, items.item2AnimHolder);
		}
		else if(items.item3text.text.Equals(value))
		{
			SetAndRemoveText(items.item3text, items.item3AnimHolder);
		}
		else if(items.item4text.text.Equals(value)){
			SetAndRemoveText(items.item4text, items.item4AnimHolder);
		}
	}
	
	/// <summary>
	/// The text is read from the first entry before EnableCollider enables and removes that same
	/// entry, so the listed name and the tappable object match. Reversing the two steps would list
	/// the entry after it.
	/// </summary>
	private void SetAndRemoveText(Text itemText, GameObject itemAnimationHolder)
	{
		if(hiddenObjectsDictionary.Count > 0)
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
	/// Maps the first key to a scene object, e.g. Camera enables Object_3's collider, then removes
	/// the entry. An unmatched key is still removed, so it is skipped. RaycastFunct2D hits only
	/// enabled colliders, so objects not yet reached in the queue cannot be tapped.
	/// </summary>
	public void EnableCollider()
	{
		if(hiddenObjectsDictionary.Count > 0)
		{
			switch(hiddenObjectsDictionary.First().Key)
			{
			case "Bread":
				GameObject.Find("Object_1").collider2D.enabled = true;
				break;
			case "Cake":
				GameObject.Find("Object_2").collider2D.enabled = true;
				break;
			case "Camera":
				GameObject.Find("Object_3").collider2D.enabled = true;
				break;
			case "Candles":
				GameObject.Find("Object_4").collider2D.enabled = true;
				break;
			case "Cat":
				GameObject.Find("Object_5").collider2D.enabled = true;
				break;
			case "Clock":
				GameObject.Find("Object_6").collider2D.enabled = true;
				break;
			case "Disco Ball":
				GameObject.Find("Object_7").collider2D.enabled = true;
				break;
			case "Eiffel Tower":
				GameObject.Find("Object_8").collider2D.enabled = true;
				break;
			case "European Seabass":
				GameObject.Find("Object_9").collider2D.enabled = true;
				break;
			case "Fruit Basket":
				GameObject.Find("Object_10").collider2D.enabled = true;
				break;
			case "Present":
				GameObject.Find("Object_11").collider2D.enabled = true;
				break;
			case "Green Glasses":
				GameObject.Find("Object_12").collider2D.enabled = true;
				break;
			case "Golden Record":
				GameObject.Find("Object_13").collider2D.enabled = true;
				break;
			case "Gramophone":
				GameObject.Find("Object_14").collider2D.enabled = true;
				break;
			case "Guitar":
				GameObject.Find("Object_15").collider2D.enabled = true;
				break;
			case "Horse":
				GameObject.Find("Object_16").collider2D.enabled = true;
				break;
			case "Cellphone":
				GameObject.Find("Object_17").collider2D.enabled = true;
				break;
			case "Carmine":
				GameObject.Find("Object_18").collider2D.enabled = true;
				break;
			case "Muffin":
				GameObject.Find("Object_19").collider2D.enabled = true;
				break;
			case "Pancakes":
				GameObject.Find("Object_20").collider2D.enabled = true;
				break;
			case "Flowers":
				GameObject.Find("Object_21").collider2D.enabled = true;
				break;
			case "Scorpion":
				GameObject.Find("Object_22").collider2D.enabled = true;
				break;
			case "Heel Shoe":
				GameObject.Find("Object_23").collider2D.enabled = true;
				break;
			case "Sun":
				GameObject.Find("Object_24").collider2D.enabled = true;
				break;
			case "Tea":
				GameObject.Find("Object_25").collider2D.enabled = true;
				break;
			case "Trumpet":
				GameObject.Find("Object_26").collider2D.enabled = true;
				break;
			case "Wine":
				GameObject.Find("Object_27").collider2D.enabled = true;
				break;
			}
			
			hiddenObjectsDictionary.Remove(hiddenObjectsDictionary.First().Key);
		}
	}
	
	
	/// <summary>
	/// Uses the first set flag from 2x to 6x, or 1x when none is set; with combo3x and 10 points
	/// the sum grows by 30.
	/// </summary>
	public void AddScore(int pointsPerObject)
	{
		if(combos.combo2x)
		{
			pointsSum += 2 * pointsPerObject;
		}
		else if(combos.combo3x)
		{
			pointsSum += 3 * pointsPerObject;
		}
		else if(combos.combo4x)
		{
			pointsSum += 4 * pointsPerObject;
		}
		else if(combos.combo5x)
		{
			pointsSum += 5 * pointsPerObject;
		}
		else if(combos.combo6x)
		{
			pointsSum += 6 * pointsPerObject;
		}
		else 
		{
			pointsSum += 1 * pointsPerObject;
		}
		
		GeneralSettings.world2PointsSum = pointsSum;		
	}
	
	/// <summary>
	/// An empty bar starts 2x. A find while the bar drains below 1 moves up one step, from 2x
	/// toward 6x, which then holds, and refills the bar to 1. A find while the bar is exactly full
	/// changes nothing. Example: at 2x, 1.5 s of draining leaves 0.5, and the next find gives 3x.
	/// </summary>
	public void FillCombo()
	{
		if(numberOfHiddenObjects > 0)
		{
			if(combos.comboFull.fillAmount == 0)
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
		
		// Runs even when numberOfHiddenObjects is 0, so every find plays the sound and restarts
		// the prompt countdown.
		SoundManager.Instance.SoundCorrectPlay();
		hints.hintInactivityTime = 10f;
	}
	
	/// <summary>
	/// Each call drains a third of the frame's deltaTime, so a full bar called every frame empties
	/// in 3 s. At 0 all flags clear, and Image clamps fillAmount to 0..1, so the bar reads exactly
	/// 0 for FillCombo. Each branch also clears the lower flags.
	/// </summary>
	public void ComboByTime()
	{
		if(combos.combo2x)
		{
			combos.comboFull.fillAmount -= 1f/3f * Time.deltaTime;
			if(combos.comboFull.fillAmount <= 0f)
				combos.combo2x = combos.combo3x = combos.combo4x = combos.combo5x = combos.combo6x = false;
		}		
		else if(combos.combo3x)
		{
			combos.combo2x = false;
			
			combos.comboFull.fillAmount -= 1f/3f * Time.deltaTime;
			if(combos.comboFull.fillAmount <= 0f)
				combos.combo2x = combos.combo3x = combos.combo4x = combos.combo5x = combos.combo6x = false;
		}
		else if(combos.combo4x)
		{
			combos.combo2x = combos.combo3x = false;
			
			combos.comboFull.fillAmount -= 1f/3f * Time.deltaTime;
			if(combos.comboFull.fillAmount <= 0f)
				combos.combo2x = combos.combo3x = combos.combo4x = combos.combo5x = combos.combo6x = false;
		}
		else if(combos.combo5x)
		{
			combos.combo2x = combos.combo3x = combos.combo4x = false;
			
			combos.comboFull.fillAmount -= 1f/3f * Time.deltaTime;
			if(combos.comboFull.fillAmount <= 0f)
				combos.combo2x = combos.combo3x = combos.combo4x = combos.combo5x = combos.combo6x = false;
		}
		else if(combos.combo6x)
		{
			combos.combo2x = combos.combo3x = combos.combo4x = combos.combo5x = false;
			
			combos.comboFull.fillAmount -= 1f/3f * Time.deltaTime;
			if(combos.comboFull.fillAmount <= 0f)
				combos.combo2x = combos.combo3x = combos.combo4x = combos.combo5x = combos.combo6x = false;
		}
		else
		{
			combos.combo2x = combos.combo3x = combos.combo4x = combos.combo5x = false;
		}
	}
	
	/// <summary>
	/// Each miss schedules a reset 3 s later, and any reset zeroes the whole count. Reaching 5
	/// therefore needs five misses before the first pending reset fires, e.g. at 0, 0.5, 1, 1.5 and
	/// 2 s.
	/// </summary>
	public void WrongAnswer()
	{
		isWrongAnswer = true;
		timerForWrongAnswers = 2f;
		
		// The ray origin is the world point under the pointer; only its x and y are used.
		Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		Vector3 touchPosition = ray.origin;

		GameObject wrongClone = WrongAnswerObjectPooler.instance.GetPooledObject();
		// With no free pooled marker the method returns here, before the sound, combo reset and
		// count.
		if (wrongClone == null) return;
		wrongClone.transform.position = new Vector3(touchPosition.x, touchPosition.y, 20);
		wrongClone.transform.rotation = transform.rotation;
		wrongClone.SetActive(true);

		SoundManager.Instance.SoundWrongPlay();

		Invoke("NumberOfWrongAnswersReset", 3f);
		ResetCombo();
		DisableHint();
		if(timerForWrongAnswers > 0)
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
	/// Acts only when misses are counted; it then hides every active WrongAnswer-tagged marker.
	/// </summary>
	public void ResetWrongAnswers()
	{
		if(numberOfWrongAnswers > 0)
		{
			numberOfWrongAnswers = 0;
			timerForWrongAnswers = 0;
			
			GameObject[] wrongArray = GameObject.FindGameObjectsWithTag("WrongAnswer");
			for(int i = 0; i < wrongArray.Length; i++)
			{
				wrongArray[i].SetActive(false);
			}
		}
	}
	
	/// <summary>
	/// Invoked by name from WrongAnswer, so renaming it breaks the reset.
	/// </summary>
	public void NumberOfWrongAnswersReset()
	{
		numberOfWrongAnswers = 0;
	}
	
	/// <summary>
	/// Pauses, shows the penalty menu over the pause menu, and sends Start so every Start method on
	/// that script's GameObject runs again.
	/// </summary>
	public void PauseGameOnFiveWrongAnswers()
	{
		if(numberOfWrongAnswers >= 5)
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
	/// With no hint showing and enough coins, it spends coinsForHint, saves the balance, restarts
	/// the lost-coins animation and marks an object; short of coins, it opens the coin offer. A
	/// press while a hint shows spends nothing, and every press resets the combo.
	/// </summary>
	public void Hint()
	{
		if(!hints.hintOn)
		{
			if(GeneralSettings.coins >= GeneralSettings.coinsForHint)
			{
				GeneralSettings.coins = GeneralSettings.coins - GeneralSettings.coinsForHint;
				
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
	/// Marks the first child of HiddenObjects, in hierarchy order, whose collider is enabled,
	/// placing a pooled marker at its x,y with z 20. hintOn is set only once a marker is obtained.
	/// </summary>
	private void HintTheObject()
	{
		GameObject hiddenObjects = GameObject.Find("HiddenObjects");
		if(hiddenObjects != null)
		{
			int childCount = hiddenObjects.transform.childCount;
			for(int i = 0; i < childCount; i++)
			{
				if(hiddenObjects.transform.GetChild(i).collider2D.enabled)
				{
					GameObject hintClone = HintObjectPooler.instance.GetPooledObject();
					if (hintClone == null) break;
					
					hints.hintOn = true;
					
					hintClone.transform.position = new Vector3(hiddenObjects.transform.GetChild(i).transform.position.x, hiddenObjects.transform.GetChild(i).transform.position.y, 20); 
					hintClone.transform.rotation = hiddenObjects.transform.GetChild(i).transform.rotation;
					
					hintClone.SetActive(true);
					if (hintClone.activeInHierarchy)
					{
						DisableBtnHint();
					}
					break;
				}
			}
		}
		else
		{
			Debug.LogWarning("hiddenObjects is null: " + hiddenObjects);
		}
	}	
	
	/// <summary>
	/// Forces the hint off and makes the button interactable whatever the coin balance.
	/// </summary>
	public void DisableHint()
	{
		hints.hintOn = false;
		hints.hintDisableTime = 1.5f;
		hints.hintInactivityTime = 10f;
	
		GameObject[] hintsArray = GameObject.FindGameObjectsWithTag("Hint");
		if(hintsArray != null)
		{
			for(int i = 0 ; i < hintsArray.Length ; i++)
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
	
	private void CheckCoinsForHint()
	{
		if(GeneralSettings.coins >= GeneralSettings.coinsForHint)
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
	/// Pauses like PauseGame but shows the coin offer and starts no WaitForAnimation;
	/// VideoForCoinsYes or VideoForCoinsNo resumes play.
	/// </summary>
	private void BuyCoins()
	{
		try
		{
		    menuManager.ShowMenu(menus.videoForCoinsMenu);
			Variables.startGame = false;
			Variables.pauseOn = true;

			if (GeneralSettings.world2CurrentLevel == 4) {
				switch (GeneralSettings.world2GameNumberInLevel[4]) {
				case 1: if (games.game1.activeSelf) { games.game1.SetActive(false); } 	break;
				case 2: if (games.game2.activeSelf) { games.game2.SetActive(false); } 	break;
				case 3: if (games.game3.activeSelf) { games.game3.SetActive (false); } 	break;
				case 4: if (games.game4.activeSelf) { games.game4.SetActive (false); } 	break;
				case 5: if (games.game5.activeSelf) { games.game5.SetActive (false); } 	break;
				case 6: if (games.game6.activeSelf) { games.game6.SetActive (false); } 	break;
				}
			} else if (GeneralSettings.world2CurrentLevel == 5) {

				int gameNumberInLevel = GeneralSettings.world2GameNumberInLevel[5];
				switch (gameNumberInLevel) {
				case 1: if (games.gameTA.activeSelf ) { games.gameTA.SetActive(false); } break;
				}
			}

			ResetCombo();
			DisableHint();
			SoundManager.Instance.BackgroundMusicStop();
			SoundManager.Instance.BackgroundMenuMusicPlay();
			SoundManager.Instance.SoundClickPlay();

		}
		catch(UnityException ex)
		{
			Debug.LogError("ex.Message: " + ex.Message);
		}
	}
	
	public void VideoForCoinsYes()
	{
		BannerAndInterstital.Instance.WatcUnityAdsVideoForCoins();
		
		Variables.startGame = true;
		Variables.pauseOn = false;
		// Stops a timer still waiting out its second, so only the one started below runs.
		StopAllCoroutines();
		
		if (GeneralSettings.world2CurrentLevel == 4) {
			switch (GeneralSettings.world2GameNumberInLevel[4]) {
			case 1: if (!games.game1.activeSelf) { games.game1.SetActive(true); } 	break;
			case 2: if (!games.game2.activeSelf) { games.game2.SetActive(true); } 	break;
			case 3: if (!games.game3.activeSelf) { games.game3.SetActive (true); } 	break;
			case 4: if (!games.game4.activeSelf) { games.game4.SetActive (true); } 	break;
			case 5: if (!games.game5.activeSelf) { games.game5.SetActive (true); } 	break;
			case 6: if (!games.game6.activeSelf) { games.game6.SetActive (true); } 	break;
			}

			StartCoroutine(Playtimer());
		} else if (GeneralSettings.world2CurrentLevel == 5) {
			int gameNumberInLevel = GeneralSettings.world2GameNumberInLevel[5];
			switch (gameNumberInLevel) {
			case 1: if (!games.gameTA.activeSelf) { games.gameTA.SetActive(true); } break;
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
	/// Resumes play with the clock continuing from its kept value.
	/// </summary>
	public void VideoForCoinsNo()
	{
		Variables.startGame = true;
		Variables.pauseOn = false;
		StopAllCoroutines();

		if (GeneralSettings.world2CurrentLevel == 4) {
			switch (GeneralSettings.world2GameNumberInLevel[4]) {
			case 1: if (!games.game1.activeSelf) { games.game1.SetActive(true); } 	break;
			case 2: if (!games.game2.activeSelf) { games.game2.SetActive(true); } 	break;
			case 3: if (!games.game3.activeSelf) { games.game3.SetActive (true); } 	break;
			case 4: if (!games.game4.activeSelf) { games.game4.SetActive (true); } 	break;
			case 5: if (!games.game5.activeSelf) { games.game5.SetActive (true); } 	break;
			case 6: if (!games.game6.activeSelf) { games.game6.SetActive (true); } 	break;
			}

			StartCoroutine(Playtimer());
		} else if (GeneralSettings.world2CurrentLevel == 5) { 
			int gameNumberInLevel = GeneralSettings.world2GameNumberInLevel[5];
			switch (gameNumberInLevel) {
				case 1: if (!games.gameTA.activeSelf) { games.gameTA.SetActive(true); } break;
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
	/// A zero-length ray at the world point returns the collider containing it, and the method
	/// returns that collider's object name or an empty string. Disabled colliders are ignored.
	/// </summary>
	public string RaycastFunct2D(Vector3 v)
	{
		Vector2 point = Camera.main.ScreenToWorldPoint(v);
		RaycastHit2D hit = Physics2D.Raycast(point, Vector2.zero);
		if (hit.collider != null)
		{
			return hit.transform.name;
		}
		return string.Empty;
	}
	
}
