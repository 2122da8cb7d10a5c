/*
 * Runs the fifth hidden-object round of level seven. After a delay it fills a shuffled
 * name-to-word dictionary on the shared GameControllerLevelSeven and shows four words, and from
 * then on each frame turns left clicks into found objects or wrong answers until all twelve
 * objects are found. Start gives each object its translated word, Invoke calls StartGame once, and
 * Update drives FindHiddenObjects, Win and the controller's wrong-answer pause while the static
 * Variables.startGame flag is set. Every step of this script is gated on
 * GeneralSettings.world2GameNumberInLevel[2] being 5, so it stays idle while saved progress points
 * at another round.
 */
using UnityEngine;
using System.Collections.Generic;

public class LevelSevenGameFive : MonoBehaviour {
	
	public GameControllerLevelSeven gameController;
	public GameObject[] hiddenObjectsInThisGame;
	/// <summary>
	/// Snapshot of the shuffled dictionary's keys, taken after the shuffle so the first four labels
	/// show a random pick.
	/// </summary>
	List<string> keys;

	string clickedOn = "", key = "", value = "" , test = "";
	/// <summary>
	/// The same fixed amount goes to the controller's AddScore for every found object.
	/// </summary>
	int pointsPerObject = 10000;

    AnimatorStateInfo stateInfo;

	void Start () {

        // Words are set by array position, so the inspector order of hiddenObjectsInThisGame must
        // match this list. The array needs at least twelve entries, and any entries past twelve
        // keep whatever word they already had.
        hiddenObjectsInThisGame[0].GetComponent<HiddenObject>().translatedWord = LanguageManager.racquet;
        hiddenObjectsInThisGame[1].GetComponent<HiddenObject>().translatedWord = LanguageManager.pizza;
        hiddenObjectsInThisGame[2].GetComponent<HiddenObject>().translatedWord = LanguageManager.penguin;
        hiddenObjectsInThisGame[3].GetComponent<HiddenObject>().translatedWord = LanguageManager.redBellPepper;
        hiddenObjectsInThisGame[4].GetComponent<HiddenObject>().translatedWord = LanguageManager.owl;
        hiddenObjectsInThisGame[5].GetComponent<HiddenObject>().translatedWord = LanguageManager.oldRadio;
        hiddenObjectsInThisGame[6].GetComponent<HiddenObject>().translatedWord = LanguageManager.octopus;
        hiddenObjectsInThisGame[7].GetComponent<HiddenObject>().translatedWord = LanguageManager.mixer;
        hiddenObjectsInThisGame[8].GetComponent<HiddenObject>().translatedWord = LanguageManager.microscope;
        hiddenObjectsInThisGame[9].GetComponent<HiddenObject>().translatedWord = LanguageManager.padlock;
        hiddenObjectsInThisGame[10].GetComponent<HiddenObject>().translatedWord = LanguageManager.bananas;
        hiddenObjectsInThisGame[11].GetComponent<HiddenObject>().translatedWord = LanguageManager.apple;

		// StartGame runs once after the controller's start delay, so the words above are already
		// in place when the dictionary is built from them.
		Invoke("StartGame", gameController.startGameTime);
	}

	void StartGame(){
		if (GeneralSettings.world2GameNumberInLevel[2] == 5){
			Variables.startGame = true;
			for (int i = 0; i < hiddenObjectsInThisGame.Length; i++)
			{
				// All object colliders start switched off; only what EnableCollider turns back on
				// below can be hit by a click.
				hiddenObjectsInThisGame[i].collider2D.enabled = false;
			}
			gameController.hiddenObjectsDictionary = new Dictionary<string, string>(hiddenObjectsInThisGame.Length);
			for (int i = 0; i < hiddenObjectsInThisGame.Length; i++)
			{
				// Keyed by hiddenObjectName, so two objects sharing a name make Add throw and the
				// round never starts.
				gameController.hiddenObjectsDictionary.Add(hiddenObjectsInThisGame[i].GetComponent<HiddenObject>().hiddenObjectName, hiddenObjectsInThisGame[i].GetComponent<HiddenObject>().translatedWord);
			}
			gameController.hiddenObjectsDictionary = Randomness.ShuffleStringsDictionary(gameController.hiddenObjectsDictionary);
			// Reading keys[0] to keys[3] needs at least four entries; with fewer, an
			// ArgumentOutOfRangeException is thrown.
			keys = new List<string>(gameController.hiddenObjectsDictionary.Keys);
			gameController.items.item1text.text = gameController.hiddenObjectsDictionary[keys[0]];
			gameController.items.item2text.text = gameController.hiddenObjectsDictionary[keys[1]];
			gameController.items.item3text.text = gameController.hiddenObjectsDictionary[keys[2]];
			gameController.items.item4text.text = gameController.hiddenObjectsDictionary[keys[3]];
			for(int i = 0; i < 4; i++){
				gameController.EnableCollider();
			}
		}
	}

	void Update () {
		// FindHiddenObjects runs before Win, so the click that finds the last object ends the
		// round in that same frame.
		if (Variables.startGame){
			FindHiddenObjects();
			Win();
			gameController.PauseGameOnFiveWrongAnswers();
		}
	}
	void Win(){
		// Twelve matches the twelve words set in Start. Each find disables that object's collider,
		// so clicking one object twice can't push the count to twelve.
		if (GeneralSettings.world2GameNumberInLevel[2] == 5 && gameController.numberOfHiddenObjects == 12){
            Variables.startGame = false;
            // The high-score menu comes up 1.1 seconds later through CallFinishLevelHolder, while
            // the saves below happen at once.
            Invoke("CallFinishLevelHolder", 1.1f);
			// Moving the round number from 5 to 6 also makes every guard in this script false, so
			// it stays idle afterwards.
			GeneralSettings.world2GameNumberInLevel[2]++;
			GeneralSettings.coins += GeneralSettings.coinsAddedOnEndOfLevel;
            GeneralSettings.world2Points[2] += gameController.pointsSum;

			PlayerPrefs.SetInt("levelSevenGameNumber", GeneralSettings.world2GameNumberInLevel[2]);
			PlayerPrefs.SetInt("coins", GeneralSettings.coins);
            PlayerPrefs.SetInt("pointsInLevelSeven", GeneralSettings.world2Points[2]);
			PlayerPrefs.Save();
		}
	}
    void CallFinishLevelHolder()
    {
        gameController.ResetCombo();
        gameController.menuManager.ShowMenu(gameController.menus.highScoreMenu);
        gameController.scripts.highScoreScript.SendMessage("FinishHolderInHighScoreMenu");
    }

	void FindHiddenObjects(){
		if (GeneralSettings.world2GameNumberInLevel[2] == 5)
		{
		
			if (Input.GetMouseButtonDown(0)){
				clickedOn = gameController.RaycastFunct2D(Input.mousePosition);
				string result = gameController.RaycastFunct2D(Input.mousePosition);	
				if(clickedOn.Equals(result)){
					if (result.Equals("Background")){
						gameController.WrongAnswer();
					}else if (result.Equals("Buttons")){
						// A click on UI buttons leaves the method early, which also skips
						// ComboByTime for that frame.
						return;
					}else{	
						//find ok gameObject -> start its animation -> disable its collider so the user can't find it again -> add "points" for obj found 
						//-> fill list for mobile combo mode -> reset wrong answers -> disable hint for new obj -> continue to the new waiting obj
						GameObject.Find(result + "/AnimationHolder").animation.Play();
                        SetBingo(result);
						GameObject.Find(result).collider2D.enabled = false;
						gameController.numberOfHiddenObjects += 1;
						gameController.AddScore(pointsPerObject);
        
						// key is the HiddenObject's own name, which is what the dictionary was
						// keyed by, not the GameObject name the raycast returned.
						key = GameObject.Find(result).GetComponent<HiddenObject>().hiddenObjectName;
						value = GameObject.Find(result).GetComponent<HiddenObject>().translatedWord;

						gameController.ChangeObjectInList(key, value);
						
						gameController.FillCombo();
						gameController.ResetWrongAnswers();
						gameController.DisableHint();
					}
				}
			}
			gameController.ComboByTime();
		}
	}

    void SetBingo(string result)
    {
        // The layer 0 state is checked so that a bingo already playing restarts from normalized
        // time 0 instead of carrying on from where it was.
        stateInfo = gameController.bingos.bingoAnimator.GetCurrentAnimatorStateInfo(0);
        if (stateInfo.nameHash == gameController.bingos.bingoStateHash)
        {
            gameController.bingos.bingoAnimator.Play(gameController.bingos.bingoStateHash, -1, 0f);
        }
        gameController.bingos.bingoAnimator.Play(gameController.bingos.bingoStateHash);

        gameController.bingos.bingo.transform.position = GameObject.Find(result).transform.position;

        // Only the first flag that is set gets shown. With combo2x and combo3x both true the text
        // reads X2; with none set it reads X1.
        if (gameController.combos.combo2x)
            gameController.bingos.bingoMultiplierText.text = "X2";
        else if (gameController.combos.combo3x)
            gameController.bingos.bingoMultiplierText.text = "X3";
        else if (gameController.combos.combo4x)
            gameController.bingos.bingoMultiplierText.text = "X4";
        else if (gameController.combos.combo5x)
            gameController.bingos.bingoMultiplierText.text = "X5";
        else if (gameController.combos.combo6x)
            gameController.bingos.bingoMultiplierText.text = "X6";
        else
            gameController.bingos.bingoMultiplierText.text = "X1";
    }
}
