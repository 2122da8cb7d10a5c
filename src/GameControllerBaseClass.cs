using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Base of the newer level controllers (GameControllerLevel1..15). The game script
/// (LevelXGameXBaseClass) builds the word list and handles taps; this class keeps the score,
/// the combo bar, the wrong-tap markers and the clock. Each level maps the next listed name to
/// its object in EnableCollider.
/// </summary>
public abstract class GameControllerBaseClass : MonoBehaviour
{
	public GameObject[] hiddenObjectsInThisGame;
	public Items items;
	public Combos combos;
	public Bingo bingos;
	public Menus menus;
	public MenuManager menuManager;

	[HideInInspector] public Dictionary<string, string> hiddenObjectsDictionary;
	[HideInInspector] public float startGameTime;
	[HideInInspector] public int numberOfHiddenObjects;
	[HideInInspector] public int pointsSum;
	[HideInInspector] public float timerForWrongAnswers;
	bool isWrongAnswer;
	[HideInInspector] public int numberOfWrongAnswers;

	// Seconds left in a timed round; it stays at 0 once run out, which ends the round.
	private int timeInt;
	public int TimeInt {
		get { return timeInt; }
		set { timeInt = value; }
	}

	public abstract void EnableCollider();

	protected virtual void Awake()
	{
		startGameTime = 1.25f;
		pointsSum = numberOfHiddenObjects = 0;
		items.item1text.text = items.item2text.text = items.item3text.text = items.item4text.text = string.Empty;
		timerForWrongAnswers = 0;
		numberOfWrongAnswers = 0;
		bingos.bingoStateHash = Animator.StringToHash("Base Layer.Bingo2Animation");
		TimeInt = 30;

		// The menus hide in this order; the gameplay menu, last, is shown by StartGame.
		menuManager.disabledObjects = new GameObject[4];
		menuManager.disabledObjects[0] = menus.pauseMenu;
		menuManager.disabledObjects[1] = menus.highScoreMenu;
		menuManager.disabledObjects[2] = menus.penaltyPauseMenu;
		menuManager.disabledObjects[3] = menus.gamePlayMenu;
		for (int i = 0; i < menuManager.disabledObjects.Length; i++) {
			menuManager.DisableObject(menuManager.disabledObjects[i]);
		}

		Invoke("StartGame", startGameTime);
	}

	void StartGame()
	{
		menuManager.ShowMenu(menus.gamePlayMenu);
		ResetCombo();
		if (IsTimedRound()) {
			StartCoroutine(CountdownTimer());
		}
	}

	// World one keeps its timed rounds in slots 2, 4, 6 and 8; worlds two and three in the odd slots.
	bool IsTimedRound()
	{
		if (GeneralSettings.currentWorld == 0) {
			return GeneralSettings.currentLevel > 0 && GeneralSettings.currentLevel % 2 == 0;
		}
		int level = GeneralSettings.currentWorld == 1 ? GeneralSettings.world2CurrentLevel : GeneralSettings.world3CurrentLevel;
		return level % 2 == 1;
	}

	IEnumerator CountdownTimer()
	{
		while (TimeInt > 0) {
			yield return new WaitForSeconds(1f);
			// The clock stands still while the round is paused.
			if (Variables.startGame) {
				TimeInt--;
				if (TimeInt <= 5 && TimeInt > 0) {
					SoundManager.Instance.ClockPlay();
				}
			}
		}
		SoundManager.Instance.ClockPlayStop();
		SoundManager.Instance.ClockEndPlay();
	}

	void Update()
	{
		if (Variables.startGame && isWrongAnswer) {
			timerForWrongAnswers -= Time.deltaTime;
			if (timerForWrongAnswers <= 0) {
				isWrongAnswer = false;
			}
		}
	}

	/// <summary>The object hit at the tapped point, or null when there is none.</summary>
	public Transform RaycastFunct2D(Vector3 touch)
	{
		Vector2 touchPosition = Camera.main.ScreenToWorldPoint(touch);
		RaycastHit2D hitInfo = Physics2D.Raycast(touchPosition, Vector2.zero);
		return hitInfo.collider != null ? hitInfo.transform : null;
	}

	/// <summary>A tap on the background: a marker where it landed, the wrong sound, and the combo and hint end.</summary>
	public void WrongAnswer()
	{
		isWrongAnswer = true;
		timerForWrongAnswers = 2;

		Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		GameObject wrongAnswer = WrongAnswerObjectPooler.instance.GetPooledObject();
		if (wrongAnswer == null)
			return;
		wrongAnswer.transform.position = new Vector3(ray.origin.x, ray.origin.y, 20);
		wrongAnswer.transform.rotation = transform.rotation;
		wrongAnswer.SetActive(true);

		SoundManager.Instance.SoundWrongPlay();
		Invoke("NumberOfWrongAnswersReset", 3);
		ResetCombo();
		DisableHint();
		numberOfWrongAnswers++;
	}

	void NumberOfWrongAnswersReset()
	{
		numberOfWrongAnswers = 0;
	}

	/// <summary>After a find: clears the wrong-tap count and hides the markers.</summary>
	public void ResetWrongAnswers()
	{
		if (numberOfWrongAnswers > 0) {
			numberOfWrongAnswers = 0;
			timerForWrongAnswers = 0;
			GameObject[] wrongArray = GameObject.FindGameObjectsWithTag("WrongAnswer");
			for (int i = 0; i < wrongArray.Length; i++) {
				wrongArray[i].SetActive(false);
			}
		}
	}

	/// <summary>Adds a find's points times the combo multiplier.</summary>
	public void AddScore(int pointsPerObject)
	{
		pointsSum += Multiplier() * pointsPerObject;
		if (GeneralSettings.currentWorld == 1) {
			GeneralSettings.world2PointsSum = pointsSum;
		} else {
			GeneralSettings.pointsSum = pointsSum;
		}
	}

	// 2 to 6 while a combo runs, else 1.
	int Multiplier()
	{
		return combos.combo2x ? 2 : combos.combo3x ? 3 : combos.combo4x ? 4 : combos.combo5x ? 5 : combos.combo6x ? 6 : 1;
	}

	void SetMultiplier(int multiplier)
	{
		combos.combo2x = multiplier == 2;
		combos.combo3x = multiplier == 3;
		combos.combo4x = multiplier == 4;
		combos.combo5x = multiplier == 5;
		combos.combo6x = multiplier == 6;
	}

	/// <summary>
	/// A find with an empty bar starts 2x; a find while the bar still drains raises it one step, up
	/// to 6x, and refills it.
	/// </summary>
	public void FillCombo()
	{
		if (numberOfHiddenObjects > 0) {
			if (combos.comboFull.fillAmount == 0) {
				combos.comboFull.fillAmount = 1;
				SetMultiplier(2);
				combos.isCombo = true;
			} else if (combos.comboFull.fillAmount < 1 && Multiplier() > 1) {
				combos.comboFull.fillAmount = 1;
				SetMultiplier(System.Math.Min(Multiplier() + 1, 6));
			}
		}
		SoundManager.Instance.SoundCorrectPlay();
	}

	/// <summary>Drains the bar by a third a second; when it runs out the combo ends.</summary>
	public void ComboByTime()
	{
		if (Multiplier() > 1) {
			combos.comboFull.fillAmount -= 1 / 3f * Time.deltaTime;
			if (combos.comboFull.fillAmount <= 0) {
				ResetCombo();
			}
		}
	}

	void ResetCombo()
	{
		SetMultiplier(1);
		combos.comboFull.fillAmount = 0;
		combos.isCombo = false;
	}

	/// <summary>Refills the list slot that showed the found word with the next word, or empties it.</summary>
	public void ChangeObjectInList(string key, string value)
	{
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

	void SetAndRemoveText(UnityEngine.UI.Text itemText, GameObject itemAnimationHolder)
	{
		if (hiddenObjectsDictionary.Count > 0) {
			itemText.text = hiddenObjectsDictionary[System.Linq.Enumerable.First(hiddenObjectsDictionary.Keys)];
			itemAnimationHolder.animation.Play("ItemsAnimation");
		} else {
			itemText.text = string.Empty;
			itemAnimationHolder.animation.Play("ItemsDisapearAnimation");
		}
		EnableCollider();
	}

	/// <summary>Hides the hint markers.</summary>
	public void DisableHint()
	{
		GameObject[] hintsArray = GameObject.FindGameObjectsWithTag("Hint");
		for (int i = 0; i < hintsArray.Length; i++) {
			hintsArray[i].SetActive(false);
		}
	}
}
