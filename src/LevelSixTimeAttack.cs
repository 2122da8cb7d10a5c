/*
 * Drives the time-attack variant of level six. Thirty-two hidden objects share one shuffled
 * dictionary on GameControllerLevelSix, and the round ends when the controller's TimeInt reaches
 * 0, not when a count is reached. Start sets each object's translated word and schedules
 * StartTimeAttackMode; Update then runs FindHiddenObjects, WinTimeAttack and the wrong-answer
 * pause while Variables.startGame is true. The steps are gated on
 * GeneralSettings.world2GameNumberInLevel[1] == 1, using index 1 for level six where the
 * level-seven rounds use index 2. Finding an object scores it and passes it to the controller, and
 * on timeout coins and level-six points are saved.
 */
using UnityEngine;
using System.Collections.Generic;

public class LevelSixTimeAttack : MonoBehaviour
{
    /// <summary>
    /// Every score, combo, hint, timer and menu call in this script goes through this one
    /// controller.
    /// </summary>
    public GameControllerLevelSix gameControllerTA;
    public GameObject[] hiddenObjectsInThisGame;

    List<string> keys;
    string clickedOn = "", key = "", value = "", test = "";
    int pointsPerObject = 10000;
    AnimatorStateInfo stateInfo;

    void Start(){
        // Thirty-two fixed words are assigned by array index, so the array needs at least 32
        // elements, kept in this order in the inspector.
        hiddenObjectsInThisGame[0].GetComponent<HiddenObject>().translatedWord = LanguageManager.yellowIceCream;
        hiddenObjectsInThisGame[1].GetComponent<HiddenObject>().translatedWord = LanguageManager.watermelon;
        hiddenObjectsInThisGame[2].GetComponent<HiddenObject>().translatedWord = LanguageManager.towel;
        hiddenObjectsInThisGame[3].GetComponent<HiddenObject>().translatedWord = LanguageManager.toiletPaper;
        hiddenObjectsInThisGame[4].GetComponent<HiddenObject>().translatedWord = LanguageManager.toast;
        hiddenObjectsInThisGame[5].GetComponent<HiddenObject>().translatedWord = LanguageManager.spoon;
        hiddenObjectsInThisGame[6].GetComponent<HiddenObject>().translatedWord = LanguageManager.spaghetti;
        hiddenObjectsInThisGame[7].GetComponent<HiddenObject>().translatedWord = LanguageManager.smiley;
        hiddenObjectsInThisGame[8].GetComponent<HiddenObject>().translatedWord = LanguageManager.slipper;
        hiddenObjectsInThisGame[9].GetComponent<HiddenObject>().translatedWord = LanguageManager.salad;
        hiddenObjectsInThisGame[10].GetComponent<HiddenObject>().translatedWord = LanguageManager.radio;
        hiddenObjectsInThisGame[11].GetComponent<HiddenObject>().translatedWord = LanguageManager.poster;
        hiddenObjectsInThisGame[12].GetComponent<HiddenObject>().translatedWord = LanguageManager.popcorns;
        hiddenObjectsInThisGame[13].GetComponent<HiddenObject>().translatedWord = LanguageManager.plunger;
        hiddenObjectsInThisGame[14].GetComponent<HiddenObject>().translatedWord = LanguageManager.dishes;
        hiddenObjectsInThisGame[15].GetComponent<HiddenObject>().translatedWord = LanguageManager.pizzaBox;
        hiddenObjectsInThisGame[16].GetComponent<HiddenObject>().translatedWord = LanguageManager.magentaIceCream;
        hiddenObjectsInThisGame[17].GetComponent<HiddenObject>().translatedWord = LanguageManager.pie;
        hiddenObjectsInThisGame[18].GetComponent<HiddenObject>().translatedWord = LanguageManager.oliveOil;
        hiddenObjectsInThisGame[19].GetComponent<HiddenObject>().translatedWord = LanguageManager.notebook;
        hiddenObjectsInThisGame[20].GetComponent<HiddenObject>().translatedWord = LanguageManager.note;
        hiddenObjectsInThisGame[21].GetComponent<HiddenObject>().translatedWord = LanguageManager.nailPolish;
        hiddenObjectsInThisGame[22].GetComponent<HiddenObject>().translatedWord = LanguageManager.mushroom;
        hiddenObjectsInThisGame[23].GetComponent<HiddenObject>().translatedWord = LanguageManager.mug;
        hiddenObjectsInThisGame[24].GetComponent<HiddenObject>().translatedWord = LanguageManager.carmine;
        hiddenObjectsInThisGame[25].GetComponent<HiddenObject>().translatedWord = LanguageManager.lime;
        hiddenObjectsInThisGame[26].GetComponent<HiddenObject>().translatedWord = LanguageManager.leaf;
        hiddenObjectsInThisGame[27].GetComponent<HiddenObject>().translatedWord = LanguageManager.kettle;
        hiddenObjectsInThisGame[28].GetComponent<HiddenObject>().translatedWord = LanguageManager.heart;
        hiddenObjectsInThisGame[29].GetComponent<HiddenObject>().translatedWord = LanguageManager.ok;
        hiddenObjectsInThisGame[30].GetComponent<HiddenObject>().translatedWord = LanguageManager.limeIceCream;
        hiddenObjectsInThisGame[31].GetComponent<HiddenObject>().translatedWord = LanguageManager.gingerbreadMan;

        // The delayed call uses StartTimeAttackMode's name as a string, so renaming that method
        // breaks it without a compile error.
        Invoke("StartTimeAttackMode", gameControllerTA.startGameTime);
    }

	void StartTimeAttackMode(){
		// Unless level six's saved round is 1, this script neither sets Variables.startGame nor
		// builds the dictionary.
		if (GeneralSettings.world2GameNumberInLevel[1] == 1){
            Variables.startGame = true;
            for (int i = 0; i < hiddenObjectsInThisGame.Length; i++)
            {
                hiddenObjectsInThisGame[i].collider2D.enabled = false;
            }
            // The capacity matches all thirty-two objects; duplicate hiddenObjectName values make
            // Add below throw.
            gameControllerTA.hiddenObjectsDictionary = new Dictionary<string, string>(hiddenObjectsInThisGame.Length);

            for (int i = 0; i < hiddenObjectsInThisGame.Length; i++)
            {
                gameControllerTA.hiddenObjectsDictionary.Add(hiddenObjectsInThisGame[i].GetComponent<HiddenObject>().hiddenObjectName, hiddenObjectsInThisGame[i].GetComponent<HiddenObject>().translatedWord);
            }

            // Only four of the thirty-two shuffled words go onto labels here; later ones come
            // through the controller's ChangeObjectInList.
            gameControllerTA.hiddenObjectsDictionary = Randomness.ShuffleStringsDictionary(gameControllerTA.hiddenObjectsDictionary);
            keys = new List<string>(gameControllerTA.hiddenObjectsDictionary.Keys);

            gameControllerTA.items.item1text.text = gameControllerTA.hiddenObjectsDictionary[keys[0]];
            gameControllerTA.items.item2text.text = gameControllerTA.hiddenObjectsDictionary[keys[1]];
            gameControllerTA.items.item3text.text = gameControllerTA.hiddenObjectsDictionary[keys[2]];
            gameControllerTA.items.item4text.text = gameControllerTA.hiddenObjectsDictionary[keys[3]];
			// These calls follow the loop that disabled every collider, so clickability depends
			// only on EnableCollider.
			for (int i = 0; i < 4; i++)
			{
				gameControllerTA.EnableCollider();
			}
		}
	}

	void Update(){
		if (Variables.startGame){
			FindHiddenObjects();
			WinTimeAttack();
			gameControllerTA.PauseGameOnFiveWrongAnswers();
		}
	}

	void WinTimeAttack(){
		// The round ends on time, not on count: numberOfHiddenObjects is not read here, and the
		// end comes on the first frame TimeInt equals 0.
		if (GeneralSettings.world2GameNumberInLevel[1] == 1 && gameControllerTA.TimeInt == 0){
            print("time int < 0");

            // Clearing the flag stops Update at once, so this branch runs once per round even
            // though TimeInt stays at 0.
            Variables.startGame = false;
            Invoke("CallFinishLevelHolder", 1.1f);
			GeneralSettings.world2GameNumberInLevel[1] = GeneralSettings.world2GameNumberInLevel[1];
			// Coins and level-six points are credited, and unlike the level-seven rounds no
			// round-number key is written to PlayerPrefs.
			GeneralSettings.coins += GeneralSettings.coinsAddedOnEndOfLevel;
            GeneralSettings.world2Points[1] += gameControllerTA.pointsSum;

			PlayerPrefs.SetInt("coins", GeneralSettings.coins);
            // Saved under pointsInLevelSixTA from the running total in world2Points[1].
            PlayerPrefs.SetInt("pointsInLevelSixTA", GeneralSettings.world2Points[1]);
			PlayerPrefs.Save();
		}
	}

    void CallFinishLevelHolder()
    {
        // This runs 1.1 seconds after the timeout, clearing combos before opening the high-score
        // menu and messaging its script.
        gameControllerTA.ResetCombo();
        gameControllerTA.menuManager.ShowMenu(gameControllerTA.menus.highScoreMenu);
        gameControllerTA.scripts.highScoreScript.SendMessage("FinishHolderInHighScoreMenu");
    }

    void FindHiddenObjects()
    { 
        if (GeneralSettings.world2GameNumberInLevel[1] == 1)
        {
            if (Input.GetMouseButtonDown(0))
            {
                // Both variables hold a raycast of the same mouse position, and the checks below
                // go by result.
                clickedOn = gameControllerTA.RaycastFunct2D(Input.mousePosition);
                string result = gameControllerTA.RaycastFunct2D(Input.mousePosition);
                if (clickedOn.Equals(result))
                {
                    if (result.Equals("Background"))
                    {
                        gameControllerTA.WrongAnswer();
                    }
                    else if (result.Equals("Buttons"))
                    {
                        // A click on UI buttons returns early and skips ComboByTime for that
                        // frame.
                        return;
                    }
                    else
                    {
                        // The raycast name must match a scene object that has an AnimationHolder
                        // child with a legacy Animation component.
                        GameObject.Find(result + "/AnimationHolder").animation.Play();
                        SetBingo(result);
                        GameObject.Find(result).collider2D.enabled = false;
                        // numberOfHiddenObjects still counts finds here, though WinTimeAttack does
                        // not read it.
                        gameControllerTA.numberOfHiddenObjects += 1;
                        gameControllerTA.AddScore(pointsPerObject);

                        key = GameObject.Find(result).GetComponent<HiddenObject>().hiddenObjectName;
                        value = GameObject.Find(result).GetComponent<HiddenObject>().translatedWord;

                        // key and value name the found object by its HiddenObject name and word,
                        // the same pair stored in the dictionary by StartTimeAttackMode.
                        gameControllerTA.ChangeObjectInList(key, value);                        
                        gameControllerTA.FillCombo();
                        gameControllerTA.ResetWrongAnswers();
                        gameControllerTA.DisableHint();
                    }
                }
            }
            // This runs every frame while level six is at round 1, click or not.
            gameControllerTA.ComboByTime();
        }
    }

    void SetBingo(string result)
    {
        stateInfo = gameControllerTA.bingos.bingoAnimator.GetCurrentAnimatorStateInfo(0);
        // A bingo already in its state is rewound to normalized time 0, so a quick second find
        // replays it from the start.
        if (stateInfo.nameHash == gameControllerTA.bingos.bingoStateHash)
        {
            gameControllerTA.bingos.bingoAnimator.Play(gameControllerTA.bingos.bingoStateHash, -1, 0f);
        }
        gameControllerTA.bingos.bingoAnimator.Play(gameControllerTA.bingos.bingoStateHash);

        // The popup is placed at the found object's world position.
        gameControllerTA.bingos.bingo.transform.position = GameObject.Find(result).transform.position;

        // The first true flag from 2x upward sets the label, and X1 is used when none is set.
        if (gameControllerTA.combos.combo2x)
            gameControllerTA.bingos.bingoMultiplierText.text = "X2";
        else if (gameControllerTA.combos.combo3x)
            gameControllerTA.bingos.bingoMultiplierText.text = "X3";
        else if (gameControllerTA.combos.combo4x)
            gameControllerTA.bingos.bingoMultiplierText.text = "X4";
        else if (gameControllerTA.combos.combo5x)
            gameControllerTA.bingos.bingoMultiplierText.text = "X5";
        else if (gameControllerTA.combos.combo6x)
            gameControllerTA.bingos.bingoMultiplierText.text = "X6";
        else
            gameControllerTA.bingos.bingoMultiplierText.text = "X1";
    }
}
