using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using UnityEngine.UI;
using System.Linq;
using System.Xml.Linq;
using System.Diagnostics;

/// <summary>
/// Inspector holder for the six alternative pictures of a level; the one played is picked by
/// GeneralSettings.gameNumberInLevel[0], in the range 1 to 6.
/// </summary>
[Serializable]
public class Games{
	public GameObject game1;
	public GameObject game2;
	public GameObject game3;
	public GameObject game4;
	public GameObject game5;
	public GameObject game6;
}

/// <summary>
/// Runs one level: picture selection, object list, play timer, combo scoring, wrong-tap penalties
/// and paid hints. Variables.startGame is the shared switch that gates Update and keeps Playtimer
/// running.
/// </summary>
public class GameControllerLevelOne : MonoBehaviour {

	public Scripts scripts;
	public Items items;
	public Combos combos;
	public Games games;
	public Menus menus;
	public Hint hints;
	public Bingo bingos;
	public MenuManager menuManager;

	/// <summary>
	/// Whole seconds played; minutes and seconds are derived from it by Playtimer and only shown by
	/// TimeStart.
	/// </summary>
	private int playTime;
	private int minutes;
	private int seconds;
	public Text timeText;//text u HUD meniju za prikaz vremena

	//item delete
	private GameObject item1;
	private GameObject item2;
	private GameObject item3;
	private GameObject item4;
	private Text item1text;
	private Text item2text;
	private Text item3text;
	private Text item4text;

	[HideInInspector]public int pointsSum;
	[HideInInspector]public int numberOfHiddenObjects;
	/// <summary>
	/// Objects still to find, keyed by the name EnableCollider switches on, valued by the text
	/// shown in the HUD list. The first entry is always the next one revealed.
	/// </summary>
	[HideInInspector]public Dictionary<string, string> hiddenObjectsDictionary;
	[HideInInspector]public float startGameTime;

	/// <summary>
	/// Counts down from 2 after a wrong tap; WrongAnswer reads it to decide whether a tap counts
	/// toward the five-tap penalty.
	/// </summary>
	[HideInInspector]public float timerForWrongAnswers;
	private bool isWrongAnswer;
	[HideInInspector]public int numberOfWrongAnswers;
	
	// Use this for initialization
	void Start () {

		//spremanje levela
		PlayerPrefs.SetInt ("level", GeneralSettings.currentLevel);
		PlayerPrefs.Save ();
		// Logs the entry for currentLevel, while the picture switch below reads entry 0; both
		// index the same array.
		print ("game in level " + GeneralSettings.currentLevel + ": " + GeneralSettings.gameNumberInLevel [GeneralSettings.currentLevel]);

		// Delay in seconds before StartGame, so the gameplay menu and timer start after the scene
		// is shown.
		startGameTime = 1.25f;//nakon ovog vremena krece StartGame() metoda

		timerForWrongAnswers = 0;

		//zeroinge
		pointsSum = numberOfHiddenObjects = 0;

		//prazan tekst itema u HUD-u
		items.item1text.text = items.item2text.text = items.item3text.text = items.item4text.text = string.Empty;

		//zerroing the number of wrong answers
		numberOfWrongAnswers = 0;

		//Bingo2
		bingos.bingoStateHash = Animator.StringToHash ("Base Layer.Bingo2Animation");
	
		//hint
		hints.hintDisableTime = 1.5f;
		// Seconds of idle time before the hint button animates; HintBtnInactivity resets it to 10.
		hints.hintInactivityTime = 10f;
		//lose and buy coin
		hints.lostCoinsState = Animator.StringToHash ("Base Layer.LoseCoins");
		// Animator state hashes are computed once so Play can take an int instead of hashing the
		// path on every call.
		hints.buyCoinsState = Animator.StringToHash ("Base Layer.BuyHints");

		//popunjavam varijablu disabledObjects u skripti MenuManager
		menuManager.disabledObjects = new GameObject[4];
		//disabled objects in below order
		menuManager.disabledObjects[0] = menus.pauseMenu;
		// The order of this array follows the list given below; MenuManager receives it as its set
		// of disabled objects.
		menuManager.disabledObjects[1] = menus.highScoreMenu;
		menuManager.disabledObjects[2] = menus.penaltyPauseMenu;
		menuManager.disabledObjects[3] = menus.gamePlayMenu;
		//disable all objects above
		menuManager.DisableObject (menus.pauseMenu);
		menuManager.DisableObject (menus.highScoreMenu);
		menuManager.DisableObject(menus.penaltyPauseMenu);
		menuManager.DisableObject (menus.gamePlayMenu);
		
		//game active = false
		games.game1.SetActive (false);
		// All six pictures are hidden first so only the one chosen below is left active; a value
		// outside 1 to 6 leaves none shown.
		games.game2.SetActive (false);
		games.game3.SetActive (false);
		games.game4.SetActive (false);
		games.game5.SetActive (false);
		games.game6.SetActive (false);
		
		switch (GeneralSettings.gameNumberInLevel [0]) {
		case 1:
			games.game1.SetActive (true);
			break;
		case 2:
			games.game2.SetActive (true);
			break;
		case 3:
			games.game3.SetActive (true);
			break;
		case 4:
			games.game4.SetActive (true);
			break;
		case 5:
			games.game5.SetActive (true);
			break;
		case 6:
			games.game6.SetActive (true);
			break;
		}

		// StartGame is called by name, so renaming it silently stops the level from starting.
		Invoke ("StartGame", startGameTime);

		//na početku se steknu sve potrebne stvari za prikazati buton za hint
		CheckCoinsForHint();

		SoundManager.Instance.BackgroundMenuMusicStop ();
		SoundManager.Instance.BackgroundMusicPlay ();
	}

	//StartGame() se poziva preko Invoke iz Start() metode
	private void StartGame(){
		// Runs once after the startGameTime delay: shows the HUD, sets startGame, clears combos
		// and starts the timer from zero.
		menuManager.ShowMenu (menus.gamePlayMenu);

		// startGame has to be true before Playtimer starts, since its loop stops as soon as the
		// flag reads false.
		Variables.startGame = true;
		//reset fill amounta combo background slidera
		combos.comboFull.fillAmount = 0;
		//reset of combo 2x - 6x
		combos.combo2x = combos.combo3x = combos.combo4x = combos.combo5x = combos.combo6x = false;
		//reset vremenskog štopera
		playTime = 0;
		minutes = seconds = 0;
		StartCoroutine (Playtimer ());
	}

	/// <summary>
	/// Gameplay work runs only while startGame is true, so pause and coin menus freeze the HUD
	/// clock, hint timers and penalty countdown.
	/// </summary>
	void Update () {

		QuitGame();
		//samo se poziva u igri
		if (Variables.startGame) {
			TimeStart ();
			HintBtnInactivity();
			DisableHintAfterSeconds();

			if(isWrongAnswer){
				timerForWrongAnswers -= Time.deltaTime;
				// Once the 2 second window runs out, later wrong taps stop counting toward the
				// five-tap penalty.
				if(timerForWrongAnswers <= 0){
					isWrongAnswer = false;
				}
			}
		}
		
	}

	private void QuitGame(){
		if(Input.GetKeyUp(KeyCode.Escape)){
			if(Variables.startGame){
				PauseGame();
			}
			else{
				Application.Quit();
			}
		}
	}

	//vrijeme igre
	private void TimeStart(){
		// Zero-padded mm:ss; for example playTime 125 is shown as 02:05.
		timeText.text = string.Format("{0:00}:{1:00}", minutes, seconds);
	}

	//nakon neaktivnosti animira se button za hint
	private void HintBtnInactivity(){
		// Counts down only while no hint is showing and the player can afford one; at zero the
		// button animates, plays a sound and the count starts again at 10.
		if (hints.hintInactivityTime >= 0 && !hints.hintOn && GeneralSettings.coins >= GeneralSettings.coinsForHint) {
			hints.hintInactivityTime -= Time.deltaTime;
		} else if (!hints.hintOn && GeneralSettings.coins >= GeneralSettings.coinsForHint) {
			hints.buttonHintAnimHolder.animation.Play();
			SoundManager.Instance.SoundHintInactivity();
			hints.hintInactivityTime = 10;
		} else if (hints.hintOn || GeneralSettings.coins < GeneralSettings.coinsForHint) {
			// With a hint showing or too few coins the idle countdown is held at 10, so the nudge
			// never fires for a hint that cannot be bought.
			hints.hintInactivityTime = 10;
		}
	}
	
	//dok je hint aktivan odbrojava se vrijeme, nakon cega se hint gasi
	private void DisableHintAfterSeconds(){
		if (hints.hintOn) {
			hints.hintDisableTime -= Time.deltaTime;
			if(hints.hintDisableTime <= 0){
				// Always sets hintOn to false here, since this branch is only reached while it is
				// true.
				hints.hintOn = !hints.hintOn;
				//zaustavljanje hintOn
				GameObject[] hintsArray = GameObject.FindGameObjectsWithTag("Hint");
				for(int i = 0; i < hintsArray.Length; i++){
					hintsArray[i].SetActive(false);
				}
				
				hints.hintInactivityTime = 10;
				// Both timers go back to their Start values so the next hint lasts 1.5 s again.
				hints.hintDisableTime = 1.5f;
				
				//enable button za hint
				CheckCoinsForHint();
				
			}
		}
	}

	/// <summary>
	/// Waits until layer 0 of the animator finishes one full pass (normalizedTime reaching 1)
	/// before hiding the picture, so the pause animation plays over the scene first.
	/// </summary>
	public IEnumerator WaitForAnimation(Animator animator)
	{
		do
		{
			yield return null;		
		} while (animator.GetCurrentAnimatorStateInfo(0).normalizedTime < 1.0f);

		switch (GeneralSettings.gameNumberInLevel [0]) {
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
		}
		// Stops every coroutine on this component, including Playtimer, so a later resume must
		// start it again.
		StopAllCoroutines ();
		//5. unistavanje koncetracije kombinacija
		ResetCombo ();
		//6. resetiraj hint
		DisableHint ();

		SoundManager.Instance.BackgroundMusicStop ();
		SoundManager.Instance.BackgroundMenuMusicPlay ();
		SoundManager.Instance.SoundClickPlay ();
	}

	//Poziva se iz skripte na click pause buttona (button PAUSE)
	public void PauseGame(){
		// The menu is shown before startGame is cleared, and the coroutine runs on this object, so
		// it keeps going after the flag changes.
		menuManager.ShowMenu(menus.pauseMenu);

		//trenutna scena: igraca scena se zaustavlja
		Variables.startGame = false;
		Variables.pauseOn = true;
		//animacija se izvrsava kad se pritisne button pauza
		StartCoroutine(WaitForAnimation(menus.pauseMenu.GetComponent<Animator>()));
	}//PauseGame()

	//iz ovog scripta se poziva sa pause menija
	public void ResumeGame(){
		//trenutna scena: aktiviranje prve scene
		Variables.startGame = true;
		Variables.pauseOn = false;
		// A pause answered within a second leaves its timer and its pending WaitForAnimation
		// running: end them, so only the timer started below runs.
		StopAllCoroutines ();
		// Brings back the picture that WaitForAnimation or BuyCoins hid.
		switch (GeneralSettings.gameNumberInLevel [0]) {
		case 1:
			games.game1.SetActive (true);
			break;
		case 2:
			games.game2.SetActive (true);
			break;
		case 3:
			games.game3.SetActive (true);
			break;
		case 4:
			games.game4.SetActive (true);
			break;
		case 5:
			games.game5.SetActive (true);
			break;
		case 6:
			games.game6.SetActive (true);
			break;
		}

		// A fresh Playtimer is needed because the old one was ended; playTime is kept, so the clock
		// carries on.
		StartCoroutine (Playtimer ());

		SoundManager.Instance.BackgroundMenuMusicStop ();
		SoundManager.Instance.BackgroundMusicPlay ();
		SoundManager.Instance.SoundClickPlay ();

		menuManager.ShowMenu (menus.gamePlayMenu);
	}//ResumeGame()

	//vremenski stoper u igri
	public IEnumerator Playtimer(){
		// Adds one second per real second while playing; the loop ends on the first check after
		// startGame goes false.
		while (Variables.startGame) {
			yield return new WaitForSeconds(1f);
			playTime += 1;
			seconds = playTime % 60;//broj sekundi
			// Minutes wrap at 60; for example playTime 3725 gives minutes 2 and seconds 5.
			minutes = playTime / 60 % 60;//broj minuta
		}//while ()
	}//Playtimer()

	//poziva se u Game skripti iz metode SetNewDictionary(string key, string value)
	public void ChangeObjectInList(string key, string value){

		// Finds the HUD slot whose text matches the found object and refills it; key is not used.
		// Only the first matching slot is changed.
		if (items.item1text.text.Equals (value)) {
			SetAndRemoveText(items.item1text, items.item1AnimHolder);
		}
		else if (items.item2text.text.Equals (value)) {
			SetAndRemoveText(items.item2text, items.item2AnimHolder);
		}
		else if (items.item3text.text.Equals (value)) {
			SetAndRemoveText(items.item3text, items.item3AnimHolder);
		}
		else if (items.item4text.text.Equals (value)) {
			SetAndRemoveText(items.item4text, items.item4AnimHolder);
		}
	}

	//ispisivanje itema
	private void SetAndRemoveText(Text itemText, GameObject itemAnimationHolder){
		// With objects left the slot gets the next one; once the dictionary is empty the slot is
		// cleared and plays its disappear animation.
		if (hiddenObjectsDictionary.Count > 0) {
			//ispis sljedeceg itema
			itemText.text = hiddenObjectsDictionary.First().Value;//prvi element iz dictionary-a
			//item animation
			itemAnimationHolder.animation.Play("ItemsAnimation");

		} else {
			itemText.text = string.Empty;
			//item animation disappear
			itemAnimationHolder.animation.Play("ItemsDisapearAnimation");
		}
		// Called in both branches, but it does nothing once the dictionary is empty.
		EnableCollider ();
	}//ispis itema iz metode ChangeObjectInList(string key, string value)

	public void EnableCollider(){
		//mala baja za izvršavanje metode iz igre Toaster and Spoon koja se poziva ovdje a nema dictionaryja za sljedeći
		//game object, tako da je definiran if statement
		if (hiddenObjectsDictionary.Count > 0) {
			// Turns on the collider of the object that was just put on the list, then removes it
			// from the dictionary, so only listed objects can be tapped.
			switch (hiddenObjectsDictionary.First ().Key) {
			case "Red Apple":
				GameObject.Find ("Object_1").collider2D.enabled = true;
				break;
			case "Green Apple":
				GameObject.Find ("Object_2").collider2D.enabled = true;
				break;
			case "Fish Bowl":
				GameObject.Find ("Object_3").collider2D.enabled = true;
				break;
			case "Banana":
				GameObject.Find ("Object_4").collider2D.enabled = true;
				break;
			case "Binoculars":
				GameObject.Find ("Object_5").collider2D.enabled = true;
				break;
			case "Button":
				GameObject.Find ("Object_6").collider2D.enabled = true;
				break;
			case "Candle":
				GameObject.Find ("Object_7").collider2D.enabled = true;
				break;
			case "Cherry":
				// Object names follow the scene hierarchy; the mapping must match it exactly,
				// since Find returns null for a missing name.
				GameObject.Find ("Object_9").collider2D.enabled = true;
				break;
			case "Clock":
				GameObject.Find ("Object_10").collider2D.enabled = true;
				break;
			case "Green Cocktail":
				GameObject.Find ("Object_11").collider2D.enabled = true;
				break;
			case "Red Cocktail":
				GameObject.Find ("Object_12").collider2D.enabled = true;
				break;
			case "Blue Cocktail":
				GameObject.Find ("Object_13").collider2D.enabled = true;
				break;
			case "Cooking Gloves":
				GameObject.Find ("Object_14").collider2D.enabled = true;
				break;
			case "Egg":
				GameObject.Find ("Object_15").collider2D.enabled = true;
				break;
			case "Grapes":
				GameObject.Find ("Object_16").collider2D.enabled = true;
				break;
			case "Ice Cream":
				GameObject.Find ("Object_17").collider2D.enabled = true;
				break;
			case "Keys":
				GameObject.Find ("Object_18").collider2D.enabled = true;
				break;
			case "Knife":
				GameObject.Find ("Object_19").collider2D.enabled = true;
				break;
			case "Lipstick":
				GameObject.Find ("Object_20").collider2D.enabled = true;
				break;
			case "Lizard":
				GameObject.Find ("Object_21").collider2D.enabled = true;
				break;
			case "Muffin":
				GameObject.Find ("Object_22").collider2D.enabled = true;
				break;
			case "Pineapple":
				GameObject.Find ("Object_23").collider2D.enabled = true;
				break;
			case "Popcorns":
				GameObject.Find ("Object_24").collider2D.enabled = true;
				break;
			case "Salt And Pepper":
				GameObject.Find ("Object_25").collider2D.enabled = true;
				break;
			case "Toothbrush":
				GameObject.Find ("Object_26").collider2D.enabled = true;
				break;
			case "Wrench":
				GameObject.Find ("Object_27").collider2D.enabled = true;
				break;
			case "Kettle":
				GameObject.Find ("Object_28").collider2D.enabled = true;
				break;
			}//switch
			//nakon finder-a, brise se sa Dictionary
			hiddenObjectsDictionary.Remove (hiddenObjectsDictionary.First ().Key);
		}
	}//EnableCollider()

	//poziva se iz game objekata
	public void AddScore(int pointsPerObject){

		// Only one combo flag is expected to be set; checking in order means the lowest set flag
		// decides the multiplier. For example with combo3x and 50 points, 150 is added.
		if (combos.combo2x) {
			pointsSum += 2*pointsPerObject;
		} else if (combos.combo3x) {
			pointsSum += 3*pointsPerObject;
		} else if (combos.combo4x) {
			pointsSum += 4*pointsPerObject;
		} else if (combos.combo5x) {
			pointsSum += 5*pointsPerObject;
		} else if (combos.combo6x) {
			pointsSum += 6*pointsPerObject;
		} else {
			pointsSum += 1*pointsPerObject;
		}

		// The total is copied to GeneralSettings so other scripts see the running score.
		GeneralSettings.pointsSum = pointsSum;

	}//AddScore()
	 
    //poziva se iz Game skripte iz prve metode MouseDown()
    public void FillCombo()
    {
        if (numberOfHiddenObjects > 0)
        {
            // A find with an empty bar starts 2x. A find while the bar is still draining raises
            // one step, up to 6x, and refills the bar.
            if (combos.comboFull.fillAmount == 0)
            {
                combos.comboFull.fillAmount = 1;
                combos.combo2x = true;
            }
            else if (combos.comboFull.fillAmount < 1 && combos.combo2x)
            {
                combos.comboFull.fillAmount = 1;
                combos.combo2x = false;
                combos.combo3x = true;
            }
            else if (combos.comboFull.fillAmount < 1 && combos.combo3x)
            {
                combos.comboFull.fillAmount = 1;
                combos.combo2x = combos.combo3x = false;
                combos.combo4x = true;
            }
            else if (combos.comboFull.fillAmount < 1 && combos.combo4x)
            {
                combos.comboFull.fillAmount = 1;
                combos.combo2x = combos.combo3x = combos.combo4x = false;
                combos.combo5x = true;
            }
            else if (combos.comboFull.fillAmount < 1 && combos.combo5x)
            {
                //full combo
                combos.comboFull.fillAmount = 1;
                combos.combo2x = combos.combo3x = combos.combo4x = combos.combo5x = false;
                combos.combo6x = true;
            }
            else if (combos.comboFull.fillAmount < 1 && combos.combo6x)
            {
                combos.comboFull.fillAmount = 1;
                combos.combo2x = combos.combo3x = combos.combo4x = combos.combo5x = false;
                combos.combo6x = true;
            }
        }

        SoundManager.Instance.SoundCorrectPlay ();
    }

    //poziva se iz Game skripte
    public void ComboByTime()
    {

        if (combos.combo2x)
        {
            // The bar drains at a third per second, so a combo lasts 3 seconds after the last
            // find.
            combos.comboFull.fillAmount -= 1 / 3f * Time.deltaTime;
            if (combos.comboFull.fillAmount <= 0)
            {
                combos.combo2x = combos.combo3x = combos.combo4x = combos.combo5x = combos.combo6x = false;
            }
        }
        else if (combos.combo3x)
        {
            combos.combo2x = false;

            combos.comboFull.fillAmount -= 1 / 3f * Time.deltaTime;
            if (combos.comboFull.fillAmount <= 0)
            {
                combos.combo2x = combos.combo3x = combos.combo4x = combos.combo5x = combos.combo6x = false;
            }
        }
        else if (combos.combo4x)
        {
            combos.combo2x = combos.combo3x = false;

            combos.comboFull.fillAmount -= 1 / 3f * Time.deltaTime;
            if (combos.comboFull.fillAmount <= 0)
            {
                combos.combo2x = combos.combo3x = combos.combo4x = combos.combo5x = combos.combo6x = false;
            }
        }
        else if (combos.combo5x)
        {
            combos.combo2x = combos.combo3x = combos.combo4x = false;

            combos.comboFull.fillAmount -= 1 / 3f * Time.deltaTime;
            if (combos.comboFull.fillAmount <= 0)
            {
                combos.combo2x = combos.combo3x = combos.combo4x = combos.combo5x = combos.combo6x = false;
            }
        }
        else if(combos.combo6x)
        {
            combos.combo2x = combos.combo3x = combos.combo4x = combos.combo5x = false;

            combos.comboFull.fillAmount -= 1 / 3f * Time.deltaTime;
            if (combos.comboFull.fillAmount <= 0)
            {
                combos.combo2x = combos.combo3x = combos.combo4x = combos.combo5x = combos.combo6x = false;
            }            

        }
        else
        {
            // Without an active combo the flags are cleared, apart from combo6x.
            combos.combo2x = combos.combo3x = combos.combo4x = combos.combo5x = false;//iskljuci combo
        }
    }//ComboByTime()

	//poziva se iz Game skripte
	public void WrongAnswer(){

		//u penaltiju se uvodi vremenska praznina
		isWrongAnswer = true;
		// Opens the 2 second window in which further wrong taps add to numberOfWrongAnswers.
		timerForWrongAnswers = 2;

		// For a camera looking along z the ray origin is the tapped world point; the marker is
		// placed there at z 20.
		Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
		Vector3 pointCoordinate = ray.origin;
		
		//object from pool
		GameObject wrongAnswer = WrongAnswerObjectPooler.instance.GetPooledObject ();
		
		//no objects left
		if (wrongAnswer == null)
			return;
		
		//possition of object
		wrongAnswer.transform.position = new Vector3 (pointCoordinate.x, pointCoordinate.y, 20);
		//rotation of object
		wrongAnswer.transform.rotation = transform.rotation;
		wrongAnswer.SetActive (true);

		//response
		SoundManager.Instance.SoundWrongPlay ();

		//reset number of wrong answers after 3 seconds
		Invoke("NumberOfWrongAnswersReset", 3);

		//unistavanje koncetracije kombinacija
		ResetCombo ();

		//reset coins and button hints
		DisableHint ();

		// timerForWrongAnswers was just set to 2, so this branch always increments.
		if (timerForWrongAnswers > 0) {
			numberOfWrongAnswers ++;
		} else {
			numberOfWrongAnswers = 0;
			timerForWrongAnswers = 0;
		}

	}//WrongAnswer()

	//ovo je produzetak powera od WrongAnswer metode
	public void ResetWrongAnswers(){
		// Clears the count and hides every active wrong-tap marker; it does nothing when the count
		// is already zero.
		if (numberOfWrongAnswers > 0) {
			numberOfWrongAnswers = 0;
			timerForWrongAnswers = 0;

			//deaktivacija slike
			GameObject[] wrongArray = GameObject.FindGameObjectsWithTag ("WrongAnswer");
			if (wrongArray != null) {
				for (int i = 0; i < wrongArray.Length; i++) {
					wrongArray [i].SetActive (false);
				}
			} else {
				UnityEngine.Debug.LogWarning ("wrongArray is null: " + wrongArray);
			}
		}//if - number of wrong answers
	}

	//called from WrongAnswer()
	public void NumberOfWrongAnswersReset(){
		numberOfWrongAnswers = 0;
	}

    public void PauseGameOnFiveWrongAnswers()
    {
        // Five wrong taps, each inside 3 seconds of the first, pause the game and show the penalty
        // menu.
        if(numberOfWrongAnswers >= 5)
        {
            //mora biti iznad u odnosu na sljedecu liniju
            PauseGame();
            menuManager.ShowMenu(menus.penaltyPauseMenu);
            //poziv start metode iz scripta PenaltyPauseMeni
            scripts.penaltyPauseMenuScript.SendMessage("Start");
		}
	}



    //poziva se iz game skripte
	public void ResetCombo(){
        combos.combo2x = combos.combo3x = combos.combo4x = combos.combo5x = combos.combo6x = false;
        combos.comboFull.fillAmount = 0;
	}//ResetCombo()


	#region HINT
	//poziva se iz Game klase
	//hint visible sa mouse click
	public void Hint(){
		// A hint already showing blocks another purchase; the combo is reset on every press,
		// whether or not a hint is given.
		if (!hints.hintOn) {
			if (GeneralSettings.coins >= GeneralSettings.coinsForHint) {
				// Coins are saved at once, so the spend holds even if the app closes before the
				// hint ends.
				GeneralSettings.coins -= GeneralSettings.coinsForHint;
				PlayerPrefs.SetInt ("coins", GeneralSettings.coins);
				PlayerPrefs.Save ();
				hints.lostCoinsAnimator.Play (hints.lostCoinsState, -1, 0f);
				HintTheObject ();
			} else {
				//buy coins
				UnityEngine.Debug.LogWarning ("coins<: ");
				BuyCoins ();
			}
		}

		//5. unistavanje koncetracije kombinacija
		ResetCombo ();
		SoundManager.Instance.SoundClickPlay ();
	}//Hint()
	

	//poziva se iz Hint() metode
	private void HintTheObject(){
		GameObject hiddenObjects = GameObject.Find("HiddenObjects");
		if (hiddenObjects != null) {
			int childCount = hiddenObjects.transform.childCount;
			for (int i = 0; i < childCount; i++) {
				// Marks the first child with an enabled collider, that is the first listed object
				// that can still be found.
				if(hiddenObjects.transform.GetChild(i).collider2D.enabled){
					//downloading gameObject from pooler
					GameObject hintObject = HintObjectPooler.instance.GetPooledObject ();
					// With an empty pool no marker is shown, but the coins were already taken in
					// Hint.
					if(hintObject == null)
						return;
					//aktivna true varijabla
					hints.hintOn = true;
					hintObject.transform.position = new Vector3 (hiddenObjects.transform.GetChild (i).transform.position.x, hiddenObjects.transform.GetChild (i).transform.position.y, 20);
					hintObject.transform.rotation = hiddenObjects.transform.GetChild (i).transform.rotation;
					hintObject.SetActive (true);
					//disable button hint
					if(hintObject.activeInHierarchy){
						DisableBtnHint();
					}
					break;
				}//if - collider enabled
			}//for - petlja
		}//if - hiddenObjects - nema instanciranja
		else {
			UnityEngine.Debug.LogWarning("hiddenObjects is null: " + hiddenObjects);
		}
	}//HintTheObject()


	//poziva se iz Game skripte
	public void DisableHint(){
		//zaustavljanje hintOn
		hints.hintOn = false;
		// Also used after wrong taps and menu changes, so any active hint ends early and the
		// button can be used again.
		hints.hintDisableTime = 1.5f;
		hints.hintInactivityTime = 10;

		GameObject[] hintsArray = GameObject.FindGameObjectsWithTag("Hint");
		if (hintsArray != null) {
			for (int i = 0; i < hintsArray.Length; i++) {
				hintsArray [i].SetActive (false);
			}
			
			//enable button for hint
			EnableBtnHint ();
		} else {
			UnityEngine.Debug.LogWarning("hintsArray is null: " + hintsArray);
		}
	}//DisableHint()

	//poziva se iz Start() funkcije na pocetku scene
	void CheckCoinsForHint(){
		if (GeneralSettings.coins >= GeneralSettings.coinsForHint) {
			EnableBtnHint();
		}
	}

	//poziva se iz metoda DisableHint() i CheckCoinsForHint()
	private void EnableBtnHint(){
		hints.btnHint.interactable = true;
	}

	//poziva se iz metode HintTheObject()
	private void DisableBtnHint(){
		hints.btnHint.interactable = false;
	}

	//poziva se iz Hint() metode
	private void BuyCoins(){
		// Pauses play like PauseGame, but shows the video offer and hides the picture straight
		// away, without waiting for an animation.
		try{
			//aktiviranje menija za kupovinu kulebica
			menuManager.ShowMenu(menus.videoForCoinsMenu);
			
			//trenutna scena: igraca scena se zaustavlja
			Variables.startGame = false;
			Variables.pauseOn = true;
			switch (GeneralSettings.gameNumberInLevel [0]) {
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
			}
			
			//5. unistavanje koncetracije kombinacija
			ResetCombo ();
			//6. resetiraj hint
			DisableHint ();
			
			SoundManager.Instance.BackgroundMusicStop ();
			SoundManager.Instance.BackgroundMenuMusicPlay ();
			SoundManager.Instance.SoundClickPlay ();
		}
		catch(UnityException ex){
			UnityEngine.Debug.LogError("ex.Message: " + ex.Message);
		}
	}//BuyCoins()

	//poziva se iz klase MenuManager|button Da iz video za coinse menija
	public void VideoForCoinsYes()
	{
		//gledanje videa
		BannerAndInterstital.Instance.WatcUnityAdsVideoForCoins ();
		
		//trenutna scena: aktiviranje prve scene
		Variables.startGame = true;
		Variables.pauseOn = false;
		StopAllCoroutines ();
		switch (GeneralSettings.gameNumberInLevel [0]) {
		case 1:
			games.game1.SetActive (true);
			break;
		case 2:
			games.game2.SetActive (true);
			break;
		case 3:
			games.game3.SetActive (true);
			break;
		case 4:
			games.game4.SetActive (true);
			break;
		case 5:
			games.game5.SetActive (true);
			break;
		case 6:
			games.game6.SetActive (true);
			break;
		}
		
		// A new Playtimer is needed because the old one was ended above.
		StartCoroutine (Playtimer ());
		
		SoundManager.Instance.BackgroundMenuMusicStop ();
		SoundManager.Instance.BackgroundMusicPlay ();
		SoundManager.Instance.SoundClickPlay ();
		SoundManager.Instance.SoundClickPlay ();
		
		menuManager.ShowMenu (menus.gamePlayMenu);
	}//VideoForCoinsYes()

	//poziva se iz klase MenuManager|button No iz video za coinse menija
	public void VideoForCoinsNo()
	{
		//trenutna scena: aktiviranje prve scene
		Variables.startGame = true;
		Variables.pauseOn = false;
		StopAllCoroutines ();
		switch (GeneralSettings.gameNumberInLevel [0]) {
		case 1:
			games.game1.SetActive (true);
			break;
		case 2:
			games.game2.SetActive (true);
			break;
		case 3:
			games.game3.SetActive (true);
			break;
		case 4:
			games.game4.SetActive (true);
			break;
		case 5:
			games.game5.SetActive (true);
			break;
		case 6:
			games.game6.SetActive (true);
			break;
		}
		
		StartCoroutine (Playtimer ());
		
		SoundManager.Instance.BackgroundMenuMusicStop ();
		SoundManager.Instance.BackgroundMusicPlay ();
		SoundManager.Instance.SoundClickPlay ();
		SoundManager.Instance.SoundClickPlay ();
		
		menuManager.ShowMenu (menus.gamePlayMenu);
	}//VideoForCoinNo()
	#endregion

	//poziv metode za 2d objects, poziva se iz Game skripta
	public string RaycastFunct2D(Vector3 touch){
		// Casts a zero-length ray at the touched world point. Returns the name of the 2D collider
		// hit, or an empty string when nothing is hit.
		Vector2 touchPosition = Camera.main.ScreenToWorldPoint(touch);
		RaycastHit2D hitInfo = Physics2D.Raycast(touchPosition, Vector2.zero);
		if(hitInfo.collider != null){
			//vraca ime pogodjenog game objecta
			return hitInfo.transform.name;
		}//if
		return String.Empty;
	}//RaycastFunct2D()

}//class GameControllerLevelOne
