/*
 * Runs round one of level seven, which asks for four hidden objects. Start assigns the four
 * translated words and schedules StartGame after the controller's start delay. StartGame disables
 * all colliders, fills the controller's shuffled dictionary, shows all four words and leaves
 * collider enabling to the controller. Update loops FindHiddenObjects, Win and the wrong-answer
 * pause while Variables.startGame is set, and this script's steps act only when
 * GeneralSettings.world2GameNumberInLevel[2] is 1.
 */
using UnityEngine;
using System.Collections.Generic;

public class LevelSevenGameOne : MonoBehaviour {
	
	public GameControllerLevelSeven gameController;
	public GameObject[] hiddenObjectsInThisGame;
	List<string> keys;

	string clickedOn = "", key = "", value = "" , test = "";
	int pointsPerObject = 10000;

    AnimatorStateInfo stateInfo;

	void Start () {

        // With exactly four objects, every word ends up on one of the four labels in StartGame,
        // only in shuffled order.
        hiddenObjectsInThisGame[0].GetComponent<HiddenObject>().translatedWord = LanguageManager.blueBottle;
        hiddenObjectsInThisGame[1].GetComponent<HiddenObject>().translatedWord = LanguageManager.bird;
        hiddenObjectsInThisGame[2].GetComponent<HiddenObject>().translatedWord = LanguageManager.bananas;
        hiddenObjectsInThisGame[3].GetComponent<HiddenObject>().translatedWord = LanguageManager.apple;

		Invoke("StartGame", gameController.startGameTime);
	}

	void StartGame(){
		if (GeneralSettings.world2GameNumberInLevel[2] == 1){
			Variables.startGame = true;
			// Every collider is switched off first, so only objects that EnableCollider turns back
			// on can be hit.
			for (int i = 0; i < hiddenObjectsInThisGame.Length; i++)
			{
				hiddenObjectsInThisGame[i].collider2D.enabled = false;
			}
			gameController.hiddenObjectsDictionary = new Dictionary<string, string>(hiddenObjectsInThisGame.Length);
			for (int i = 0; i < hiddenObjectsInThisGame.Length; i++)
			{
				// Add throws if two HiddenObjects share a hiddenObjectName, which would stop
				// StartGame part way.
				gameController.hiddenObjectsDictionary.Add(hiddenObjectsInThisGame[i].GetComponent<HiddenObject>().hiddenObjectName, hiddenObjectsInThisGame[i].GetComponent<HiddenObject>().translatedWord);
			}
			gameController.hiddenObjectsDictionary = Randomness.ShuffleStringsDictionary(gameController.hiddenObjectsDictionary);
			keys = new List<string>(gameController.hiddenObjectsDictionary.Keys);
			// keys[0] to keys[3] cover every entry of this round's four-object dictionary.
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
		if (Variables.startGame){
			FindHiddenObjects();
			Win();
			gameController.PauseGameOnFiveWrongAnswers();
		}
	}
	void Win(){
        // Four finds end round one. The round number then becomes 2, and Variables.startGame is
        // cleared so Update stops calling into this script.
        if (GeneralSettings.world2GameNumberInLevel[2] == 1 && gameController.numberOfHiddenObjects == 4){
            Variables.startGame = false;
            Invoke("CallFinishLevelHolder", 1.1f);
			GeneralSettings.world2GameNumberInLevel[2]++;
			GeneralSettings.coins += GeneralSettings.coinsAddedOnEndOfLevel;
            // pointsSum is whatever the controller accumulated through AddScore this round. It is
            // added to the level-seven total held at index 2.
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
		if (GeneralSettings.world2GameNumberInLevel[2] == 1)
		{		
			if (Input.GetMouseButtonDown(0)){
				clickedOn = gameController.RaycastFunct2D(Input.mousePosition);
				string result = gameController.RaycastFunct2D(Input.mousePosition);	
				if(clickedOn.Equals(result)){
					if (result.Equals("Background")){
						gameController.WrongAnswer();
					}else if (result.Equals("Buttons")){
						// A click on UI buttons returns at once, so ComboByTime is skipped for
						// that frame.
						return;
					}else{	
						//find ok gameObject -> start its animation -> disable its collider so the user can't find it again -> add "points" for obj found 
						//-> fill list for mobile combo mode -> reset wrong answers -> disable hint for new obj -> continue to the new waiting obj
						GameObject.Find(result + "/AnimationHolder").animation.Play();
                        SetBingo(result);
						GameObject.Find(result).collider2D.enabled = false;
						gameController.numberOfHiddenObjects += 1;
						// Every found object passes the same 10000 to AddScore; any combo
						// multiplier is left to the controller.
						gameController.AddScore(pointsPerObject);
        
						key = GameObject.Find(result).GetComponent<HiddenObject>().hiddenObjectName;
						value = GameObject.Find(result).GetComponent<HiddenObject>().translatedWord;

						// The controller receives the found object's name and word, and this
						// script does not touch the item labels again after StartGame.
						gameController.ChangeObjectInList(key, value);
						
						gameController.FillCombo();
						gameController.ResetWrongAnswers();
						gameController.DisableHint();
					}
				}
			}
			// This runs every frame of round one, whether or not there was a click.
			gameController.ComboByTime();
		}
	}

    void SetBingo(string result)
    {
        stateInfo = gameController.bingos.bingoAnimator.GetCurrentAnimatorStateInfo(0);
        if (stateInfo.nameHash == gameController.bingos.bingoStateHash)
        {
            gameController.bingos.bingoAnimator.Play(gameController.bingos.bingoStateHash, -1, 0f);
        }
        // This starts the bingo state, while the branch above first rewinds it when it is already
        // playing.
        gameController.bingos.bingoAnimator.Play(gameController.bingos.bingoStateHash);

        gameController.bingos.bingo.transform.position = GameObject.Find(result).transform.position;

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
