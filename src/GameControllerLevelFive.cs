/*
 * Runs one play session: Awake saves progress, resets score, combo and hint state, hides all seven
 * games, shows the selected one, and schedules StartGame after 1.25 s. The static
 * Variables.startGame flag gates Update and the timer loops. PauseGame and BuyCoins clear it, and
 * ResumeGame and the coin-offer answers raise it again through SetCurrentGameActive and
 * StartCurrentTimer. hiddenObjectsDictionary works as a queue: each find passes through
 * ChangeObjectInList, SetAndRemoveText and EnableCollider, which lists the next entry and makes
 * its object tappable.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

/// <summary>
/// Controller of level five (slot 7) and its time attack (slot 8). Slot 7 shows one of six games
/// with a count-up clock, and slot 8 shows the timed game with a 30-second countdown. Scoring,
/// combos, wrong-tap penalties and paid hints are shared.
/// </summary>
public class GameControllerLevelFive : MonoBehaviour {
	public ScriptsL5 scripts;
	public ItemsL5 items;
	public CombosL5 combos;
	public GamesL5 games;
	public MenusL5 menus;
	public HintL5 hints;
	public BingoL5 bingos;
	public MenuManager menuManager;

	private int playTime;
	private int minutes;
	private int seconds;
	public Text timeText;

	private GameObject item1;
	private GameObject item2;
	private GameObject item3;
	private GameObject item4;
	private Text item1text;
	private Text item2text;
	private Text item3text;
	private Text item4text;

	[HideInInspector]
	public int pointsSum;
	[HideInInspector]
	public int numberOfHiddenObjects;
	/// <summary>
	/// The first entry is the next object to reveal; its key is looked up in hiddenObjectNames, and
	/// its value is the text shown in a slot.
	/// </summary>
	[HideInInspector]
	public Dictionary<string, string> hiddenObjectsDictionary;
	[HideInInspector]
	public float startGameTime;
	[HideInInspector]
	public float timerForWrongAnswers;
	private bool isWrongAnswer;
	[HideInInspector]
	public int numberOfWrongAnswers;
	/// <summary>
	/// Countdown seconds for level 8, starting at 30; changes made through TimeInt show at the next
	/// tick.
	/// </summary>
	private int timeInt;

	// Hidden object names in scene order; the object for index i is named "Object_" + (i + 1).
	private static readonly string[] hiddenObjectNames = {
		"Apple", "Axe", "Balloon", "Beach Ball", "Bell", "Bird Cage", "Butterfly", "Abacus",
		"Chocolate", "Christmas Hat", "Coffee Cup", "Coffee Grinder", "Cookies", "Chef's Hat",
		"Cooking Glove", "Donut", "Fork", "Fruit Basket", "Guitar", "Jars", "Kiwi", "Lamp",
		"Lion", "Lipstick", "Lollipop", "Mascara", "Milkshake", "Moon", "Mushroom", "Necktie",
		"Note", "Parrot", "Piggy Bank", "Gift", "Salt and Pepper", "Spaghetti", "Spaghetti Spoon",
		"Glasses", "Wine Bottles", "Wine Glass"
	};

	public int TimeInt {
		get { return timeInt; }
		set { timeInt = value; }
	}

	void Awake() {
		PlayerPrefs.SetInt("level", GeneralSettings.currentLevel);
		PlayerPrefs.SetInt("world", GeneralSettings.currentWorld);
		PlayerPrefs.Save();
		print("game in level " + GeneralSettings.currentLevel + ": " + GeneralSettings.gameNumberInLevel[GeneralSettings.currentLevel]);

		startGameTime = 1.25f;
		pointsSum = numberOfHiddenObjects = 0;
		items.item1text.text = items.item2text.text = items.item3text.text = items.item4text.text = string.Empty;
		timerForWrongAnswers = 0f;
		numberOfWrongAnswers = 0;
		bingos.bingoStateHash = Animator.StringToHash("Base Layer.Bingo2Animation");
		timeInt = 30;

		hints.hintDisableTime = 1.5f;
		hints.hintInactivityTime = 10f;
		hints.lostCoinsState = Animator.StringToHash("Base Layer.LoseCoins");
		hints.buyCoinsState = Animator.StringToHash("Base Layer.BuyHints");

		menuManager.disabledObjects = new GameObject[4];
		menuManager.disabledObjects[0] = menus.pauseMenu;
		menuManager.disabledObjects[1] = menus.highScoreMenu;
		menuManager.disabledObjects[2] = menus.penaltyPauseMenu;
		menuManager.disabledObjects[3] = menus.gamePlayMenu;
		menuManager.DisableObject(menus.pauseMenu);
		menuManager.DisableObject(menus.highScoreMenu);
		menuManager.DisableObject(menus.penaltyPauseMenu);
		menuManager.DisableObject(menus.gamePlayMenu);

		games.game1.SetActive(false);
		games.game2.SetActive(false);
		games.game3.SetActive(false);
		games.game4.SetActive(false);
		games.game5.SetActive(false);
		games.game6.SetActive(false);
		games.gameTA.SetActive(false);

		// Slot 7 shows the game numbered by gameNumberInLevel[7]; slot 8 shows gameTA only for
		// value 1.
		SetCurrentGameActive(true);

		Invoke("StartGame", startGameTime);
		CheckCoinsForHint();
		SoundManager.Instance.BackgroundMenuMusicStop();
		SoundManager.Instance.BackgroundMusicPlay();
	}

	/// <summary>
	/// The count-up timer runs for level 7 and the countdown for level 8; any other level gets no
	/// timer.
	/// </summary>
	void StartGame() {
		menuManager.ShowMenu(menus.gamePlayMenu);
		Variables.startGame = true;
		combos.comboFull.fillAmount = 0f;
		combos.combo2x = combos.combo3x = combos.combo4x = combos.combo5x = combos.combo6x = false;
		playTime = 0;
		seconds = 0;
		minutes = 0;
		if (GeneralSettings.currentLevel == 7) {
			StartCoroutine(Playtimer());
		} else if (GeneralSettings.currentLevel == 8) {
			// Shows 00:30 before the first tick, which comes a second later.
			timeText.text = string.Format("{0:00}:{1:00}", minutes, 30);
			StartCoroutine(CountdownTimer());
		}
	}

	void Update() {
		if (Variables.startGame) {
			HintBtnInactivity();
			DisableHintAfterSeconds();
			if (isWrongAnswer) {
				timerForWrongAnswers -= Time.deltaTime;
				if (timerForWrongAnswers <= 0f) {
					isWrongAnswer = false;
				}
			}
		}
	}

	/// <summary>
	/// playTime 125 shows 02:05; minutes wrap at 60. The count persists across pauses because only
	/// StartGame zeroes it.
	/// </summary>
	IEnumerator Playtimer() {
		while (Variables.startGame) {
			yield return new WaitForSeconds(1f);
			playTime++;
			seconds = playTime % 60;
			minutes = playTime / 60 % 60;
			timeText.text = string.Format("{0:00}:{1:00}", minutes, seconds);
		}
	}

	/// <summary>
	/// The clock sound plays on the ticks from 5 down to 1. At 0, each tick rewrites 00:00 and
	/// plays the end sounds until the flag clears.
	/// </summary>
	IEnumerator CountdownTimer() {
		while (Variables.startGame) {
			yield return new WaitForSeconds(1f);
			if (timeInt > 0) {
				if (timeInt <= 5) {
					SoundManager.Instance.ClockPlay();
				}
				timeInt--;
				seconds = timeInt % 60;
				minutes = timeInt / 60 % 60;
				timeText.text = string.Format("{0:00}:{1:00}", minutes, seconds);
			} else {
				timeText.text = string.Format("{0:00}:{1:00}", minutes, timeInt);
				SoundManager.Instance.ClockPlayStop();
				SoundManager.Instance.ClockEndPlay();
			}
		}
	}

	/// <summary>
	/// Counts 10 s down while no hint shows and coins suffice. Below 0 it prompts once and
	/// restarts; otherwise it holds at 10.
	/// </summary>
	void HintBtnInactivity() {
		if (hints.hintInactivityTime >= 0f && !hints.hintOn && GeneralSettings.coins >= GeneralSettings.coinsForHint) {
			hints.hintInactivityTime -= Time.deltaTime;
		} else if (!hints.hintOn && GeneralSettings.coins >= GeneralSettings.coinsForHint) {
			hints.buttonHintAnimHolder.GetComponent<Animation>().Play();
			SoundManager.Instance.SoundHintInactivity();
			hints.hintInactivityTime = 10f;
		} else if (hints.hintOn || GeneralSettings.coins < GeneralSettings.coinsForHint) {
			hints.hintInactivityTime = 10f;
		}
	}

	/// <summary>
	/// After 1.5 s of play the shown markers are hidden. The timers are reset, and the button comes
	/// back if coins still suffice.
	/// </summary>
	void DisableHintAfterSeconds() {
		if (hints.hintOn) {
			hints.hintDisableTime -= Time.deltaTime;
			if (hints.hintDisableTime <= 0f) {
				hints.hintOn = !hints.hintOn;
				GameObject[] hintsArray = GameObject.FindGameObjectsWithTag("Hint");
				for (int i = 0; i < hintsArray.Length; i++) {
					hintsArray[i].SetActive(false);
				}
				hints.hintInactivityTime = 10f;
				hints.hintDisableTime = 1.5f;
				CheckCoinsForHint();
			}
		}
	}

	/// <summary>
	/// Waits for the pause menu's layer-0 animation to play through once before hiding the game and
	/// stopping the timers.
	/// </summary>
	public IEnumerator WaitForAnimation(Animator animator) {
		AnimatorStateInfo stateInfo;
		do {
			yield return null;
			stateInfo = animator.GetCurrentAnimatorStateInfo(0);
		} while (stateInfo.normalizedTime < 1f);

		SetCurrentGameActive(false);
		StopAllCoroutines();
		ResetCombo();
		DisableHint();
		SoundManager.Instance.BackgroundMusicStop();
		SoundManager.Instance.BackgroundMenuMusicPlay();
		SoundManager.Instance.SoundClickPlay();
	}

	/// <summary>
	/// Timers stop at their next check; the game stays visible until WaitForAnimation finishes.
	/// </summary>
	public void PauseGame() {
		menuManager.ShowMenu(menus.pauseMenu);
		Variables.startGame = false;
		Variables.pauseOn = true;
		StartCoroutine(WaitForAnimation(menus.pauseMenu.GetComponent<Animator>()));
	}

	/// <summary>
	/// playTime and timeInt were kept, so the restarted clock continues.
	/// </summary>
	public void ResumeGame() {
		Variables.startGame = true;
		Variables.pauseOn = false;
		SetCurrentGameActive(true);
		StartCurrentTimer();
		SoundManager.Instance.BackgroundMenuMusicStop();
		SoundManager.Instance.BackgroundMusicPlay();
		SoundManager.Instance.SoundClickPlay();
		menuManager.ShowMenu(menus.gamePlayMenu);
	}

	// Shows or hides the game that belongs to the current level.
	void SetCurrentGameActive(bool active) {
		// Unknown levels or game numbers leave every game untouched.
		if (GeneralSettings.currentLevel == 7) {
			switch (GeneralSettings.gameNumberInLevel[7]) {
			case 1:
				SetGameActive(games.game1, active);
				break;
			case 2:
				SetGameActive(games.game2, active);
				break;
			case 3:
				SetGameActive(games.game3, active);
				break;
			case 4:
				SetGameActive(games.game4, active);
				break;
			case 5:
				SetGameActive(games.game5, active);
				break;
			case 6:
				SetGameActive(games.game6, active);
				break;
			}
		} else if (GeneralSettings.currentLevel == 8) {
			if (GeneralSettings.gameNumberInLevel[8] == 1) {
				SetGameActive(games.gameTA, active);
			}
		}
	}

	/// <summary>
	/// Calls SetActive only when the state differs.
	/// </summary>
	void SetGameActive(GameObject game, bool active) {
		if (game.activeSelf != active) {
			game.SetActive(active);
		}
	}

	void StartCurrentTimer() {
		// A pause or coin offer answered within a second leaves its timer and its pending
		// WaitForAnimation running: end them, so only the timer started here runs.
		StopAllCoroutines();
		if (GeneralSettings.currentLevel == 7) {
			StartCoroutine(Playtimer());
		} else if (GeneralSettings.currentLevel == 8) {
			StartCoroutine(CountdownTimer());
		}
	}

	/// <summary>
	/// The first slot whose text equals value is refilled or blanked. If none match, the queue is
	/// left as it is.
	/// </summary>
	public void ChangeObjectInList(string key, string value) {
		if (items.item1text.text.Equals(value)) {
			SetAndRemoveText(items.item1text, items.item1AnimHolder);
		} else if (items.item2text.text.Equals(value)) {
			SetAndRemoveText(items.item2text, items.item2AnimHolder);
		} else if (items.item3text.text.Equals(value)) {
			SetAndRemoveText(items.item3text, items.item3AnimHolder);
		} else if (items.item4text.text.Equals(value)) {
			SetAndRemoveText(items.item4text, items.item4AnimHolder);
		}
	}

	/// <summary>
	/// The first entry is shown before EnableCollider enables and removes it, so the name and the
	/// tappable object match.
	/// </summary>
	void SetAndRemoveText(Text itemText, GameObject itemAnimationHolder) {
		if (hiddenObjectsDictionary.Count > 0) {
			itemText.text = hiddenObjectsDictionary.First().Value;
			itemAnimationHolder.GetComponent<Animation>().Play("ItemsAnimation");
		} else {
			itemText.text = string.Empty;
			itemAnimationHolder.GetComponent<Animation>().Play("ItemsDisapearAnimation");
		}
		EnableCollider();
	}

	public void EnableCollider() {
		if (hiddenObjectsDictionary.Count > 0) {
			string key = hiddenObjectsDictionary.First().Key;
			// Index i selects "Object_" + (i + 1): Apple gives Object_1 and Wine Glass Object_40.
			// An unknown key enables nothing but is still removed.
			int index = Array.IndexOf(hiddenObjectNames, key);
			if (index >= 0) {
				GameObject.Find("Object_" + (index + 1)).GetComponent<Collider2D>().enabled = true;
			}
			hiddenObjectsDictionary.Remove(key);
		}
	}

	/// <summary>
	/// The first set flag picks the multiplier, e.g. 4x with 10 points adds 40. The total is copied
	/// to GeneralSettings.pointsSum.
	/// </summary>
	public void AddScore(int pointsPerObject) {
		if (combos.combo2x) {
			pointsSum += 2 * pointsPerObject;
		} else if (combos.combo3x) {
			pointsSum += 3 * pointsPerObject;
		} else if (combos.combo4x) {
			pointsSum += 4 * pointsPerObject;
		} else if (combos.combo5x) {
			pointsSum += 5 * pointsPerObject;
		} else if (combos.combo6x) {
			pointsSum += 6 * pointsPerObject;
		} else {
			pointsSum += 1 * pointsPerObject;
		}
		GeneralSettings.pointsSum = pointsSum;
	}

	/// <summary>
	/// An empty bar starts 2x. Each find while the bar drains below 1 steps up to 6x, which then
	/// holds, and refills the bar.
	/// </summary>
	public void FillCombo() {
		if (numberOfHiddenObjects > 0) {
			if (combos.comboFull.fillAmount == 0f) {
				combos.comboFull.fillAmount = 1f;
				combos.combo2x = true;
			} else if (combos.comboFull.fillAmount < 1f && combos.combo2x) {
				combos.comboFull.fillAmount = 1f;
				combos.combo2x = false;
				combos.combo3x = true;
			} else if (combos.comboFull.fillAmount < 1f && combos.combo3x) {
				combos.comboFull.fillAmount = 1f;
				combos.combo2x = combos.combo3x = false;
				combos.combo4x = true;
			} else if (combos.comboFull.fillAmount < 1f && combos.combo4x) {
				combos.comboFull.fillAmount = 1f;
				combos.combo2x = combos.combo3x = combos.combo4x = false;
				combos.combo5x = true;
			} else if (combos.comboFull.fillAmount < 1f && combos.combo5x) {
				combos.comboFull.fillAmount = 1f;
				combos.combo2x = combos.combo3x = combos.combo4x = combos.combo5x = false;
				combos.combo6x = true;
			} else if (combos.comboFull.fillAmount < 1f && combos.combo6x) {
				combos.comboFull.fillAmount = 1f;
				combos.combo2x = combos.combo3x = combos.combo4x = combos.combo5x = false;
				combos.combo6x = true;
			}
		}
		SoundManager.Instance.SoundCorrectPlay();
		hints.hintInactivityTime = 10f;
	}

	/// <summary>
	/// Drains the highest set multiplier while clearing the lower flags.
	/// </summary>
	public void ComboByTime() {
		if (combos.combo2x) {
			DrainCombo();
		} else if (combos.combo3x) {
			combos.combo2x = false;
			DrainCombo();
		} else if (combos.combo4x) {
			combos.combo2x = combos.combo3x = false;
			DrainCombo();
		} else if (combos.combo5x) {
			combos.combo2x = combos.combo3x = combos.combo4x = false;
			DrainCombo();
		} else if (combos.combo6x) {
			combos.combo2x = combos.combo3x = combos.combo4x = combos.combo5x = false;
			DrainCombo();
		} else {
			combos.combo2x = combos.combo3x = combos.combo4x = combos.combo5x = false;
		}
	}

	/// <summary>
	/// Draining a third per second empties a full bar in 3 s if called every frame. Image clamps
	/// fillAmount, so FillCombo then sees exactly 0.
	/// </summary>
	void DrainCombo() {
		combos.comboFull.fillAmount -= 1f / 3f * Time.deltaTime;
		if (combos.comboFull.fillAmount <= 0f) {
			combos.combo2x = combos.combo3x = combos.combo4x = combos.combo5x = combos.combo6x = false;
		}
	}

	/// <summary>
	/// An empty pool returns before the sound, combo reset or count.
	/// </summary>
	public void WrongAnswer() {
		isWrongAnswer = true;
		timerForWrongAnswers = 2f;
		Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		Vector3 origin = ray.origin;
		GameObject wrongAnswer = WrongAnswerObjectPooler.instance.GetPooledObject();
		if (wrongAnswer == null) {
			return;
		}
		wrongAnswer.transform.position = new Vector3(origin.x, origin.y, 20f);
		wrongAnswer.transform.rotation = transform.rotation;
		wrongAnswer.SetActive(true);
		SoundManager.Instance.SoundWrongPlay();
		// Any pending reset zeroes the count, so five misses must fall within 3 s of the first.
		Invoke("NumberOfWrongAnswersReset", 3f);
		ResetCombo();
		DisableHint();
		if (timerForWrongAnswers > 0f) {
			numberOfWrongAnswers++;
		} else {
			numberOfWrongAnswers = 0;
			timerForWrongAnswers = 0f;
		}
	}

	/// <summary>
	/// Hides the active miss markers only when misses are counted.
	/// </summary>
	public void ResetWrongAnswers() {
		if (numberOfWrongAnswers > 0) {
			numberOfWrongAnswers = 0;
			timerForWrongAnswers = 0f;
			GameObject[] wrongAnswers = GameObject.FindGameObjectsWithTag("WrongAnswer");
			for (int i = 0; i < wrongAnswers.Length; i++) {
				wrongAnswers[i].SetActive(false);
			}
		}
	}

	/// <summary>
	/// Called by name through Invoke.
	/// </summary>
	public void NumberOfWrongAnswersReset() {
		numberOfWrongAnswers = 0;
	}

	public void PauseGameOnFiveWrongAnswers() {
		if (numberOfWrongAnswers >= 5) {
			PauseGame();
			menuManager.ShowMenu(menus.penaltyPauseMenu);
			// RequireReceiver logs an error when no component on that object has a Start method.
			scripts.penaltyPauseMenuScript.SendMessage("Start", SendMessageOptions.RequireReceiver);
		}
	}

	public void ResetCombo() {
		combos.combo2x = combos.combo3x = combos.combo4x = combos.combo5x = combos.combo6x = false;
		combos.comboFull.fillAmount = 0f;
	}

	/// <summary>
	/// Spends coins only when no hint shows; a short balance opens the coin offer, and every press
	/// resets the combo.
	/// </summary>
	public void Hint() {
		if (!hints.hintOn) {
			if (GeneralSettings.coins >= GeneralSettings.coinsForHint) {
				GeneralSettings.coins -= GeneralSettings.coinsForHint;
				PlayerPrefs.SetInt("coins", GeneralSettings.coins);
				PlayerPrefs.Save();
				hints.lostCoinsAnimator.Play(hints.lostCoinsState, -1, 0f);
				HintTheObject();
			} else {
				Debug.LogWarning("coins<: ");
				BuyCoins();
			}
		}
		ResetCombo();
		SoundManager.Instance.SoundClickPlay();
	}

	void HintTheObject() {
		GameObject hiddenObjects = GameObject.Find("HiddenObjects");
		if (hiddenObjects != null) {
			int childCount = hiddenObjects.transform.childCount;
			for (int i = 0; i < childCount; i++) {
				Transform child = hiddenObjects.transform.GetChild(i);
				// Only enabled colliders mark objects currently in play, so the first such child
				// in hierarchy order is hinted.
				if (child.GetComponent<Collider2D>().enabled) {
					GameObject hint = HintObjectPooler.instance.GetPooledObject();
					if (hint == null) {
						return;
					}
					hints.hintOn = true;
					hint.transform.position = new Vector3(child.position.x, child.position.y, 20f);
					hint.transform.rotation = child.rotation;
					hint.SetActive(true);
					if (hint.activeInHierarchy) {
						DisableBtnHint();
					}
					break;
				}
			}
		} else {
			Debug.LogWarning("hiddenObjects is null: " + hiddenObjects);
		}
	}

	/// <summary>
	/// Hides every active hint marker and re-enables the button regardless of coins.
	/// </summary>
	public void DisableHint() {
		hints.hintOn = false;
		hints.hintDisableTime = 1.5f;
		hints.hintInactivityTime = 10f;
		GameObject[] hintsArray = GameObject.FindGameObjectsWithTag("Hint");
		if (hintsArray != null) {
			for (int i = 0; i < hintsArray.Length; i++) {
				hintsArray[i].SetActive(false);
			}
			EnableBtnHint();
		} else {
			Debug.LogWarning("hintsArray is null: " + hintsArray);
		}
	}

	/// <summary>
	/// Never disables the button; a short balance leaves it as it is.
	/// </summary>
	void CheckCoinsForHint() {
		if (GeneralSettings.coins >= GeneralSettings.coinsForHint) {
			EnableBtnHint();
		}
	}

	void EnableBtnHint() {
		hints.btnHint.interactable = true;
	}

	void DisableBtnHint() {
		hints.btnHint.interactable = false;
	}

	/// <summary>
	/// Pauses without WaitForAnimation, hiding the game until an offer answer resumes play.
	/// </summary>
	void BuyCoins() {
		try {
			menuManager.ShowMenu(menus.videoForCoinsMenu);
			Variables.startGame = false;
			Variables.pauseOn = true;
			SetCurrentGameActive(false);
			ResetCombo();
			DisableHint();
			SoundManager.Instance.BackgroundMusicStop();
			SoundManager.Instance.BackgroundMenuMusicPlay();
			SoundManager.Instance.SoundClickPlay();
		} catch (UnityException ex) {
			Debug.LogError("ex.Message: " + ex.Message);
		}
	}

	/// <summary>
	/// Requests the coin video, then resumes play as a decline does.
	/// </summary>
	public void VideoForCoinsYes() {
		BannerAndInterstital.Instance.WatcUnityAdsVideoForCoins();
		Variables.startGame = true;
		Variables.pauseOn = false;
		SetCurrentGameActive(true);
		StartCurrentTimer();
		SoundManager.Instance.BackgroundMenuMusicStop();
		SoundManager.Instance.BackgroundMusicPlay();
		SoundManager.Instance.SoundClickPlay();
		SoundManager.Instance.SoundClickPlay();
		menuManager.ShowMenu(menus.gamePlayMenu);
	}

	/// <summary>
	/// Resumes play with the kept clock value.
	/// </summary>
	public void VideoForCoinsNo() {
		Variables.startGame = true;
		Variables.pauseOn = false;
		SetCurrentGameActive(true);
		StartCurrentTimer();
		SoundManager.Instance.BackgroundMenuMusicStop();
		SoundManager.Instance.BackgroundMusicPlay();
		SoundManager.Instance.SoundClickPlay();
		SoundManager.Instance.SoundClickPlay();
		menuManager.ShowMenu(menus.gamePlayMenu);
	}

	/// <summary>
	/// Disabled colliders are not hit, so only revealed objects return a name; otherwise the result
	/// is empty.
	/// </summary>
	public string RaycastFunct2D(Vector3 v) {
		Vector2 point = Camera.main.ScreenToWorldPoint(v);
		RaycastHit2D hit = Physics2D.Raycast(point, Vector2.zero);
		if (hit.collider != null) {
			return hit.transform.name;
		}
		return string.Empty;
	}
}
