/*
 * Runs one round of a hidden-object search game in a Unity scene. Start picks the PlayerPrefs key
 * names for the current world and level, then starts the StartGame coroutine. After the
 * controller's start delay, StartGame builds a shuffled dictionary from hidden-object name to
 * translated word, trims it to the round's quota using the static repeat and not-repeat lists in
 * GeneralSettings, shows the first three words, and records which keys carry into the next round.
 * Once Variables.startGame is set, Update checks for a win each frame, turns single-touch releases
 * into hits through FindHiddenObjects, and runs combo timing. On a win, SetWinParameters saves the
 * round counter, points and coins, then starts CallFinishLevelHolder, which stops the music and
 * brings up the high-score menu.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

public class LevelXGameXBaseClass : MonoBehaviour {

	/// <summary>
	/// Shared scene controller. It supplies the hidden objects, UI texts, score, combos, bingo
	/// marker and menus. StartGame replaces its hiddenObjectsDictionary with this round's set.
	/// </summary>
	public GameControllerBaseClass gameController;
	/// <summary>
	/// Asked to fill its holder after the high-score menu is shown at the end of a round.
	/// </summary>
	public HighScoreMenu highScoreScript;
	/// <summary>
	/// Candidate key lists, one per world. A given StartGame fills only the list that matches
	/// GeneralSettings.currentWorld, so the other two stay null.
	/// </summary>
	protected List<string> keys;
	protected List<string> keysWorldTwo;
	protected List<string> keysWorldThree;
	/// <summary>
	/// Name and translated word of the most recently found object, passed to ChangeObjectInList.
	/// </summary>
	protected string key, value;
	/// <summary>
	/// Transform returned by the last raycast in FindHiddenObjects.
	/// </summary>
	protected Transform result;
	/// <summary>
	/// Score passed to AddScore for each found object; Start sets it to 10000.
	/// </summary>
	protected int pointsPerObject;
	/// <summary>
	/// Position source for the bingo marker; it is null when the found object has no
	/// AnimationHolder/Pivot child.
	/// </summary>
	protected Transform pivot;

	/// <summary>
	/// Level this round counts as. It is compared with the active world's current level to choose
	/// between normal rounds and the TA path, and it indexes the per-level counter and points
	/// arrays. It is not assigned in this class.
	/// </summary>
	protected Enums.WorldLevels level;
	/// <summary>
	/// Level used by the TA path when the current level differs from level. The value
	/// Enums.WorldLevels.NULL turns the timed win check off. It is not assigned in this class.
	/// </summary>
	protected Enums.WorldLevels levelTA;
	/// <summary>
	/// PlayerPrefs key under which SetWinParameters saves the round counter.
	/// </summary>
	protected string levelGameNumber;
	/// <summary>
	/// PlayerPrefs key under which SetWinParameters saves the level's points on the normal path.
	/// </summary>
	protected string pointsInLevel;
	/// <summary>
	/// PlayerPrefs key under which SetWinParameters saves the points of levelTA on the TA path.
	/// </summary>
	protected string pointsInLevelTA = string.Empty;

	/// <summary>
	/// Maps world and level to the three PlayerPrefs key names. Levels are paired two by two; for
	/// example, world 1 with world2CurrentLevel 5 hits case 4/5 and gives "levelEightGameNumber". A
	/// level outside the listed cases leaves the names at their earlier values. gameController must
	/// be assigned before this runs, because it is dereferenced at the end.
	/// </summary>
	protected virtual void Start() {
		key = value = string.Empty;
		pointsPerObject = 10000;

		// World 0 reads currentLevel. Its case 0 stands alone and has no TA key.
		if(GeneralSettings.currentWorld == 0) {
			switch(GeneralSettings.currentLevel) {
			case 0:
				levelGameNumber = "levelOneGameNumber";
				pointsInLevel = "pointsInLevelOne";
				pointsInLevelTA = string.Empty;
				break;
			case 1: case 2:
				levelGameNumber = "levelTwoGameNumber";
				pointsInLevel = "pointsInLevelTwo";
				pointsInLevelTA = "pointsInLevelTwoTA";
				break;
			case 3: case 4:
				levelGameNumber = "levelThreeGameNumber";
				pointsInLevel = "pointsInLevelThree";
				pointsInLevelTA = "pointsInLevelThreeTA";
				break;
			case 5: case 6:
				levelGameNumber = "levelFourGameNumber";
				pointsInLevel = "pointsInLevelFour";
				pointsInLevelTA = "pointsInLevelFourTA";
				break;
			case 7: case 8:
				levelGameNumber = "levelFiveGameNumber";
				pointsInLevel = "pointsInLevelFive";
				pointsInLevelTA = "pointsInLevelFiveTA";
				break;
			}
		}

		// World 1 reads world2CurrentLevel instead of currentLevel.
		if(GeneralSettings.currentWorld == 1) {
			switch(GeneralSettings.world2CurrentLevel) {
			case 0: case 1:
				levelGameNumber = "levelSixGameNumber";
				pointsInLevel = "pointsInLevelSix";
				pointsInLevelTA = "pointsInLevelSixTA";
				break;
			case 2: case 3:
				levelGameNumber = "levelSevenGameNumber";
				pointsInLevel = "pointsInLevelSeven";
				pointsInLevelTA = "pointsInLevelSevenTA";
				break;
			case 4: case 5:
				levelGameNumber = "levelEightGameNumber";
				pointsInLevel = "pointsInLevelEight";
				pointsInLevelTA = "pointsInLevelEightTA";
				break;
			case 6: case 7:
				levelGameNumber = "levelNineGameNumber";
				pointsInLevel = "pointsInLevelNine";
				pointsInLevelTA = "pointsInLevelNineTA";
				break;
			case 8: case 9:
				levelGameNumber = "zalnoViaGameNumber";
				pointsInLevel = "pointsInZalnoVia";
				pointsInLevelTA = "pointsInZalnoViaTA";
				break;
			}
		}

		// World 2 reads world3CurrentLevel.
		if(GeneralSettings.currentWorld == 2) {
			switch(GeneralSettings.world3CurrentLevel) {
			case 0: case 1:
				levelGameNumber = "levelElevenGameNumber";
				pointsInLevel = "pointsInLevelEleven";
				pointsInLevelTA = "pointsInLevelElevenTA";
				break;
			case 2: case 3:
				levelGameNumber = "levelTwelveGameNumber";
				pointsInLevel = "pointsInLevelTwelve";
				pointsInLevelTA = "pointsInLevelTwelveTA";
				break;
			case 4: case 5:
				levelGameNumber = "levelThirteenGameNumber";
				pointsInLevel = "pointsInLevelThirteen";
				pointsInLevelTA = "pointsInLevelThirteenTA";
				break;
			case 6: case 7:
				levelGameNumber = "levelFourteenGameNumber";
				pointsInLevel = "pointsInLevelFourteen";
				pointsInLevelTA = "pointsInLevelFourteenTA";
				break;
			case 8: case 9:
				levelGameNumber = "levelFifteenGameNumber";
				pointsInLevel = "pointsInLevelFifteen";
				pointsInLevelTA = "pointsInLevelFifteenTA";
				break;
			}
		}

		// Play is held back for the controller's startGameTime seconds. Update does nothing until
		// StartGame sets Variables.startGame.
		StartCoroutine(StartGame(gameController.startGameTime));
	}


	/// <summary>
	/// Builds the round's word set and sets the flag that lets Update run. The three world branches
	/// follow the same steps: drop carried keys, trim to quota, add the repeats back, prune the
	/// dictionary, show three words, then record carryover for the next round.
	/// </summary>
	private IEnumerator StartGame(float startGameTime) {

		yield return new WaitForSeconds(startGameTime);
		Variables.startGame = true;
		// The dictionary is keyed by hiddenObjectName. Dictionary.Add throws on a duplicate key,
		// so every hidden object in the array needs a distinct name.
		gameController.hiddenObjectsDictionary = new Dictionary<string, string>(gameController.hiddenObjectsInThisGame.Length);
		for(int i = 0; i < gameController.hiddenObjectsInThisGame.Length; i++) {
			// For Thai, the translated word is passed through ThaiFontAdjuster and written back
			// onto the component before it is stored, so later reads of translatedWord see the
			// adjusted text.
			if(PlayerPrefs.GetString("choosenLanguage") == "_th") {
				gameController.hiddenObjectsInThisGame[i].GetComponent<HiddenObject>().translatedWord = ThaiFontAdjuster.Adjust(gameController.hiddenObjectsInThisGame[i].GetComponent<HiddenObject>().translatedWord);
			}
			gameController.hiddenObjectsDictionary.Add(gameController.hiddenObjectsInThisGame[i].GetComponent<HiddenObject>().hiddenObjectName, gameController.hiddenObjectsInThisGame[i].GetComponent<HiddenObject>().translatedWord);
		}

		// shuffle them
		gameController.hiddenObjectsDictionary = Randomness.ShuffleStringsDictionary(gameController.hiddenObjectsDictionary);

		// take all hidden objects in this game
		if(GeneralSettings.currentWorld == 0) {
			// The list takes the keys in the order the shuffled dictionary enumerates them. That
			// order decides which keys survive trimming.
			keys = new List<string>(gameController.hiddenObjectsDictionary.Keys);
		} else if(GeneralSettings.currentWorld == 1) {
			keysWorldTwo = new List<string>(gameController.hiddenObjectsDictionary.Keys);
		} else {
			keysWorldThree = new List<string>(gameController.hiddenObjectsDictionary.Keys);
		}

		// Trimming happens only when the current level equals level; otherwise the full shuffled
		// set stays in play.
		if(GeneralSettings.currentWorld == 0) {
			if(GeneralSettings.currentLevel == (int)level) {
				// In round 1 the not-repeat history is cleared. In later rounds, every key already
				// used is removed from the candidates.
				if(GeneralSettings.keysToNotRepeat.Count != 0) {
					if(GeneralSettings.gameNumberInLevel[(int)level] == 1) {
						for(int i = GeneralSettings.keysToNotRepeat.Count - 1; i >= 0; --i) {
							GeneralSettings.keysToNotRepeat.RemoveAt(i);
						}
					} else {
						for(int i = 0; i < GeneralSettings.keysToNotRepeat.Count; i++) {
							keys.Remove(GeneralSettings.keysToNotRepeat[i]);
						}
					}
				}

				// Repeat keys are cleared in round 1. In later rounds they are taken out here so
				// they can be appended once, after trimming, instead of competing for the new
				// slots.
				if(GeneralSettings.keysToRepeat.Count != 0) {
					if(GeneralSettings.gameNumberInLevel[(int)level] == 1) {
						for(int i = GeneralSettings.keysToRepeat.Count - 1; i >= 0; --i) {
							GeneralSettings.keysToRepeat.RemoveAt(i);
						}
					} else {
						for(int i = 0; i < GeneralSettings.keysToRepeat.Count; i++) {
							keys.Remove(GeneralSettings.keysToRepeat[i]);
						}
					}
				}

				// Each loop keeps indexes 0 through N. Round 1 keeps 4 keys. Round 2 keeps 4 new
				// keys plus 2 repeats, or 6 new keys when there are no repeats, so 6 in total.
				// Rounds 3, 4 and 5 reach 8, 10 and 12 the same way, and round 6 matches round 5.
				// These totals equal the Win thresholds. A repeat count other than 0 or 2 leaves
				// the list untrimmed.
				if(GeneralSettings.gameNumberInLevel[(int)level] == 1) {
					for(int j = keys.Count - 1; j >= 3 + 1; --j) {
						keys.RemoveAt(j);
					}
				} else if(GeneralSettings.gameNumberInLevel[(int)level] == 2) {
					if(GeneralSettings.keysToRepeat.Count == 2) {
						for(int j = keys.Count - 1; j >= 3 + 1; --j) {
							keys.RemoveAt(j);
						}
					} else if(GeneralSettings.keysToRepeat.Count == 0) {
						for(int j = keys.Count - 1; j >= 5 + 1; --j) {
							keys.RemoveAt(j);
						}
					}
				} else if(GeneralSettings.gameNumberInLevel[(int)level] == 3) {
					if(GeneralSettings.keysToRepeat.Count == 2) {
						for(int j = keys.Count - 1; j >= 5 + 1; --j) {
							keys.RemoveAt(j);
						}
					} else if(GeneralSettings.keysToRepeat.Count == 0) {
						for(int j = keys.Count - 1; j >= 7 + 1; --j) {
							keys.RemoveAt(j);
						}
					}
				} else if(GeneralSettings.gameNumberInLevel[(int)level] == 4) {
					if(GeneralSettings.keysToRepeat.Count == 2) {
						for(int j = keys.Count - 1; j >= 7 + 1; --j) {
							keys.RemoveAt(j);
						}
					} else if(GeneralSettings.keysToRepeat.Count == 0) {
						for(int j = keys.Count - 1; j >= 9 + 1; --j) {
							keys.RemoveAt(j);
						}
					}
				} else if(GeneralSettings.gameNumberInLevel[(int)level] == 5) {
					if(GeneralSettings.keysToRepeat.Count == 2) {
						for(int j = keys.Count - 1; j >= 9 + 1; --j) {
							keys.RemoveAt(j);
						}
						// In rounds 5 and 6 the not-repeat history is replaced with an empty list,
						// after it has already filtered this round's candidates.
						GeneralSettings.keysToNotRepeat = new List<string>();
					} else if(GeneralSettings.keysToRepeat.Count == 0) {
						for(int j = keys.Count - 1; j >= 11 + 1; --j) {
							keys.RemoveAt(j);
						}
						GeneralSettings.keysToNotRepeat = new List<string>();
					}
				} else if(GeneralSettings.gameNumberInLevel[(int)level] == 6) {
					if(GeneralSettings.keysToRepeat.Count == 2) {
						for(int j = keys.Count - 1; j >= 9 + 1; --j) {
							keys.RemoveAt(j);
						}
						GeneralSettings.keysToNotRepeat = new List<string>();
					} else if(GeneralSettings.keysToRepeat.Count == 0) {
						for(int j = keys.Count - 1; j >= 11 + 1; --j) {
							keys.RemoveAt(j);
						}
						GeneralSettings.keysToNotRepeat = new List<string>();
					}
				}

				// The carried-over repeat keys go at the end of the trimmed list.
				for(int i = 0; i < GeneralSettings.keysToRepeat.Count; i++) {
					keys.Add(GeneralSettings.keysToRepeat[i]);
				}

				// Every dictionary entry not kept is removed, so the dictionary now holds exactly
				// this round's objects.
				List<string> itemsToRemove = gameController.hiddenObjectsDictionary.Keys.Except(keys).ToList();
				for(int i = 0; i < itemsToRemove.Count; i++) {
					gameController.hiddenObjectsDictionary.Remove(itemsToRemove[i]);
				}

				// Keys are re-read from the pruned dictionary, so their order follows the
				// dictionary's enumeration rather than the list built above.
				keys = gameController.hiddenObjectsDictionary.Keys.ToList();
			}
		}

		// Same procedure as world 0, using the WorldTwo lists and world2GameNumberInLevel.
		if(GeneralSettings.currentWorld == 1) {
			if(GeneralSettings.world2CurrentLevel == (int)level) {
				if(GeneralSettings.keysToNotRepeatWorldTwo.Count != 0) {
					if(GeneralSettings.world2GameNumberInLevel[(int)level] == 1) {
						for(int i = GeneralSettings.keysToNotRepeatWorldTwo.Count - 1; i >= 0; --i) {
							GeneralSettings.keysToNotRepeatWorldTwo.RemoveAt(i);
						}
					} else {
						for(int i = 0; i < GeneralSettings.keysToNotRepeatWorldTwo.Count; i++) {
							keysWorldTwo.Remove(GeneralSettings.keysToNotRepeatWorldTwo[i]);
						}
					}
				}

				if(GeneralSettings.keysToRepeatWorldTwo.Count != 0) {
					if(GeneralSettings.world2GameNumberInLevel[(int)level] == 1) {
						for(int i = GeneralSettings.keysToRepeatWorldTwo.Count - 1; i >= 0; --i) {
							GeneralSettings.keysToRepeatWorldTwo.RemoveAt(i);
						}
					} else {
						for(int i = 0; i < GeneralSettings.keysToRepeatWorldTwo.Count; i++) {
							keysWorldTwo.Remove(GeneralSettings.keysToRepeatWorldTwo[i]);
						}
					}
				}

				if(GeneralSettings.world2GameNumberInLevel[(int)level] == 1) {
					for(int j = keysWorldTwo.Count - 1; j >= 3 + 1; --j) {
						keysWorldTwo.RemoveAt(j);
					}
				} else if(GeneralSettings.world2GameNumberInLevel[(int)level] == 2) {
					if(GeneralSettings.keysToRepeatWorldTwo.Count == 2) {
						for(int j = keysWorldTwo.Count - 1; j >= 3 + 1; --j) {
							keysWorldTwo.RemoveAt(j);
						}
					} else if(GeneralSettings.keysToRepeatWorldTwo.Count == 0) {
						for(int j = keysWorldTwo.Count - 1; j >= 5 + 1; --j) {
							keysWorldTwo.RemoveAt(j);
						}
					}
				} else if(GeneralSettings.world2GameNumberInLevel[(int)level] == 3) {
					if(GeneralSettings.keysToRepeatWorldTwo.Count == 2) {
						for(int j = keysWorldTwo.Count - 1; j >= 5 + 1; --j) {
							keysWorldTwo.RemoveAt(j);
						}
					} else if(GeneralSettings.keysToRepeatWorldTwo.Count == 0) {
						for(int j = keysWorldTwo.Count - 1; j >= 7 + 1; --j) {
							keysWorldTwo.RemoveAt(j);
						}
					}
				} else if(GeneralSettings.world2GameNumberInLevel[(int)level] == 4) {
					if(GeneralSettings.keysToRepeatWorldTwo.Count == 2) {
						for(int j = keysWorldTwo.Count - 1; j >= 7 + 1; --j) {
							keysWorldTwo.RemoveAt(j);
						}
					} else if(GeneralSettings.keysToRepeatWorldTwo.Count == 0) {
						for(int j = keysWorldTwo.Count - 1; j >= 9 + 1; --j) {
							keysWorldTwo.RemoveAt(j);
						}
					}
				} else if(GeneralSettings.world2GameNumberInLevel[(int)level] == 5) {
					if(GeneralSettings.keysToRepeatWorldTwo.Count == 2) {
						for(int j = keysWorldTwo.Count - 1; j >= 9 + 1; --j) {
							keysWorldTwo.RemoveAt(j);
						}
						GeneralSettings.keysToNotRepeatWorldTwo = new List<string>();
					} else if(GeneralSettings.keysToRepeatWorldTwo.Count == 0) {
						for(int j = keysWorldTwo.Count - 1; j >= 11 + 1; --j) {
							keysWorldTwo.RemoveAt(j);
						}
						GeneralSettings.keysToNotRepeatWorldTwo = new List<string>();
					}
				} else if(GeneralSettings.world2GameNumberInLevel[(int)level] == 6) {
					if(GeneralSettings.keysToRepeatWorldTwo.Count == 2) {
						for(int j = keysWorldTwo.Count - 1; j >= 9 + 1; --j) {
							keysWorldTwo.RemoveAt(j);
						}
						GeneralSettings.keysToNotRepeatWorldTwo = new List<string>();
					} else if(GeneralSettings.keysToRepeatWorldTwo.Count == 0) {
						for(int j = keysWorldTwo.Count - 1; j >= 11 + 1; --j) {
							keysWorldTwo.RemoveAt(j);
						}
						GeneralSettings.keysToNotRepeatWorldTwo = new List<string>();
					}
				}

				for(int i = 0; i < GeneralSettings.keysToRepeatWorldTwo.Count; i++) {
					keysWorldTwo.Add(GeneralSettings.keysToRepeatWorldTwo[i]);
				}

				List<string> itemsToRemove = gameController.hiddenObjectsDictionary.Keys.Except(keysWorldTwo).ToList();
				for(int i = 0; i < itemsToRemove.Count; i++) {
					gameController.hiddenObjectsDictionary.Remove(itemsToRemove[i]);
				}

				keysWorldTwo = gameController.hiddenObjectsDictionary.Keys.ToList();
			}
		}

		// Same procedure as world 0, using the WorldThree lists and world3GameNumberInLevel.
		if(GeneralSettings.currentWorld == 2) {
			if(GeneralSettings.world3CurrentLevel == (int)level) {
				if(GeneralSettings.keysToNotRepeatWorldThree.Count != 0) {
					if(GeneralSettings.world3GameNumberInLevel[(int)level] == 1) {
						for(int i = GeneralSettings.keysToNotRepeatWorldThree.Count - 1; i >= 0; --i) {
							GeneralSettings.keysToNotRepeatWorldThree.RemoveAt(i);
						}
					} else {
						for(int i = 0; i < GeneralSettings.keysToNotRepeatWorldThree.Count; i++) {
							keysWorldThree.Remove(GeneralSettings.keysToNotRepeatWorldThree[i]);
						}
					}
				}

				if(GeneralSettings.keysToRepeatWorldThree.Count != 0) {
					if(GeneralSettings.world3GameNumberInLevel[(int)level] == 1) {
						for(int i = GeneralSettings.keysToRepeatWorldThree.Count - 1; i >= 0; --i) {
							GeneralSettings.keysToRepeatWorldThree.RemoveAt(i);
						}
					} else {
						for(int i = 0; i < GeneralSettings.keysToRepeatWorldThree.Count; i++) {
							keysWorldThree.Remove(GeneralSettings.keysToRepeatWorldThree[i]);
						}
					}
				}

				if(GeneralSettings.world3GameNumberInLevel[(int)level] == 1) {
					for(int j = keysWorldThree.Count - 1; j >= 3 + 1; --j) {
						keysWorldThree.RemoveAt(j);
					}
				} else if(GeneralSettings.world3GameNumberInLevel[(int)level] == 2) {
					if(GeneralSettings.keysToRepeatWorldThree.Count == 2) {
						for(int j = keysWorldThree.Count - 1; j >= 3 + 1; --j) {
							keysWorldThree.RemoveAt(j);
						}
					} else if(GeneralSettings.keysToRepeatWorldThree.Count == 0) {
						for(int j = keysWorldThree.Count - 1; j >= 5 + 1; --j) {
							keysWorldThree.RemoveAt(j);
						}
					}
				} else if(GeneralSettings.world3GameNumberInLevel[(int)level] == 3) {
					if(GeneralSettings.keysToRepeatWorldThree.Count == 2) {
						for(int j = keysWorldThree.Count - 1; j >= 5 + 1; --j) {
							keysWorldThree.RemoveAt(j);
						}
					} else if(GeneralSettings.keysToRepeatWorldThree.Count == 0) {
						for(int j = keysWorldThree.Count - 1; j >= 7 + 1; --j) {
							keysWorldThree.RemoveAt(j);
						}
					}
				} else if(GeneralSettings.world3GameNumberInLevel[(int)level] == 4) {
					if(GeneralSettings.keysToRepeatWorldThree.Count == 2) {
						for(int j = keysWorldThree.Count - 1; j >= 7 + 1; --j) {
							keysWorldThree.RemoveAt(j);
						}
					} else if(GeneralSettings.keysToRepeatWorldThree.Count == 0) {
						for(int j = keysWorldThree.Count - 1; j >= 9 + 1; --j) {
							keysWorldThree.RemoveAt(j);
						}
					}
				} else if(GeneralSettings.world3GameNumberInLevel[(int)level] == 5) {
					if(GeneralSettings.keysToRepeatWorldThree.Count == 2) {
						for(int j = keysWorldThree.Count - 1; j >= 9 + 1; --j) {
							keysWorldThree.RemoveAt(j);
						}
						GeneralSettings.keysToNotRepeatWorldThree = new List<string>();
					} else if(GeneralSettings.keysToRepeatWorldThree.Count == 0) {
						for(int j = keysWorldThree.Count - 1; j >= 11 + 1; --j) {
							keysWorldThree.RemoveAt(j);
						}
						GeneralSettings.keysToNotRepeatWorldThree = new List<string>();
					}
				} else if(GeneralSettings.world3GameNumberInLevel[(int)level] == 6) {
					if(GeneralSettings.keysToRepeatWorldThree.Count == 2) {
						for(int j = keysWorldThree.Count - 1; j >= 9 + 1; --j) {
							keysWorldThree.RemoveAt(j);
						}
						GeneralSettings.keysToNotRepeatWorldThree = new List<string>();
					} else if(GeneralSettings.keysToRepeatWorldThree.Count == 0) {
						for(int j = keysWorldThree.Count - 1; j >= 11 + 1; --j) {
							keysWorldThree.RemoveAt(j);
						}
						GeneralSettings.keysToNotRepeatWorldThree = new List<string>();
					}
				}

				for(int i = 0; i < GeneralSettings.keysToRepeatWorldThree.Count; i++) {
					keysWorldThree.Add(GeneralSettings.keysToRepeatWorldThree[i]);
				}

				List<string> itemsToRemove = gameController.hiddenObjectsDictionary.Keys.Except(keysWorldThree).ToList();
				for(int i = 0; i < itemsToRemove.Count; i++) {
					gameController.hiddenObjectsDictionary.Remove(itemsToRemove[i]);
				}

				keysWorldThree = gameController.hiddenObjectsDictionary.Keys.ToList();
			}
		}

		// The first three keys fill the three item texts. The active list needs at least three
		// entries, or the indexer throws ArgumentOutOfRangeException.
		if(GeneralSettings.currentWorld == 0) {
			gameController.items.item1text.text = gameController.hiddenObjectsDictionary[keys[0]];
			gameController.items.item2text.text = gameController.hiddenObjectsDictionary[keys[1]];
			gameController.items.item3text.text = gameController.hiddenObjectsDictionary[keys[2]];
		} else if(GeneralSettings.currentWorld == 1) {
			gameController.items.item1text.text = gameController.hiddenObjectsDictionary[keysWorldTwo[0]];
			gameController.items.item2text.text = gameController.hiddenObjectsDictionary[keysWorldTwo[1]];
			gameController.items.item3text.text = gameController.hiddenObjectsDictionary[keysWorldTwo[2]];
		} else if(GeneralSettings.currentWorld == 2) {
			gameController.items.item1text.text = gameController.hiddenObjectsDictionary[keysWorldThree[0]];
			gameController.items.item2text.text = gameController.hiddenObjectsDictionary[keysWorldThree[1]];
			gameController.items.item3text.text = gameController.hiddenObjectsDictionary[keysWorldThree[2]];
		}

		for(int i = 0; i < 3; i++) {
			gameController.EnableCollider();
		}

		// Carryover: the first two keys become the next round's repeat list, and the rest are
		// appended to the not-repeat history. For example, a round-1 list A, B, C, D makes A and B
		// repeats and adds C and D to the history.
		if(GeneralSettings.currentWorld == 0) {
			if(GeneralSettings.currentLevel == (int)level) {
				GeneralSettings.keysToRepeat = new List<string> { keys[0], keys[1] };
				// This variable refers to the same list as keys, not a copy, so the removals below
				// also take the two repeat keys out of keys itself.
				List<string> keysToNotRepeatTmp = keys;
				for(int i = 0; i < GeneralSettings.keysToRepeat.Count; i++) {
					keysToNotRepeatTmp.Remove(GeneralSettings.keysToRepeat[i]);
				}
				// The history is appended to, not replaced, so it grows across rounds until round
				// 1 clears it or rounds 5 and 6 reset it.
				for(int i = 0; i < keysToNotRepeatTmp.Count; i++) {
					GeneralSettings.keysToNotRepeat.Add(keysToNotRepeatTmp[i]);
				}
			}
		} else if(GeneralSettings.currentWorld == 1) {
			if(GeneralSettings.world2CurrentLevel == (int)level) {
				GeneralSettings.keysToRepeatWorldTwo = new List<string> { keysWorldTwo[0], keysWorldTwo[1] };
				List<string> keysToNotRepeatTmp = keysWorldTwo;
				for(int i = 0; i < GeneralSettings.keysToRepeatWorldTwo.Count; i++) {
					keysToNotRepeatTmp.Remove(GeneralSettings.keysToRepeatWorldTwo[i]);
				}
				for(int i = 0; i < keysToNotRepeatTmp.Count; i++) {
					GeneralSettings.keysToNotRepeatWorldTwo.Add(keysToNotRepeatTmp[i]);
				}
			}
		} else if(GeneralSettings.currentWorld == 2) {
			if(GeneralSettings.world3CurrentLevel == (int)level) {
				GeneralSettings.keysToRepeatWorldThree = new List<string> { keysWorldThree[0], keysWorldThree[1] };
				List<string> keysToNotRepeatTmp = keysWorldThree;
				for(int i = 0; i < GeneralSettings.keysToRepeatWorldThree.Count; i++) {
					keysToNotRepeatTmp.Remove(GeneralSettings.keysToRepeatWorldThree[i]);
				}
				for(int i = 0; i < keysToNotRepeatTmp.Count; i++) {
					GeneralSettings.keysToNotRepeatWorldThree.Add(keysToNotRepeatTmp[i]);
				}
			}
		}
	}

	/// <summary>
	/// Win is checked before touches each frame. A hit is tested only when exactly one touch ends
	/// or is cancelled while no zoomed image is being moved or zoomed.
	/// </summary>
	void Update() {
		if(Variables.startGame) {
			Win();
			if(Input.touchCount == 1) {
				if(Input.GetTouch(0).phase == TouchPhase.Ended || Input.GetTouch(0).phase == TouchPhase.Canceled) {
					if(!Variables.isMovingZoomedImage && !Variables.isZooming) {
						FindHiddenObjects();
					}
				}
			}
			// While a combo is active, the controller updates its timer every frame.
			if(gameController.combos.isCombo) {
				gameController.ComboByTime();
			}
		}
	}

	/// <summary>
	/// On the normal path, the round is won when the found count equals the round's total: 4, 6, 8,
	/// 10, 12 and 12 for rounds 1 to 6. The checks use equality, so the count must land exactly on
	/// the total. SetWinParameters clears startGame, so Update stops calling this after a win.
	/// </summary>
	private void Win() {
		if(GeneralSettings.currentWorld == 0) {
			if(GeneralSettings.currentLevel == (int)level) {
				if(GeneralSettings.gameNumberInLevel[(int)level] == 1) {
					if(gameController.numberOfHiddenObjects == 4) {
						SetWinParameters();
					}
				} else if(GeneralSettings.gameNumberInLevel[(int)level] == 2) {
					if(gameController.numberOfHiddenObjects == 6) {
						SetWinParameters();
					}
				} else if(GeneralSettings.gameNumberInLevel[(int)level] == 3) {
					if(gameController.numberOfHiddenObjects == 8) {
						SetWinParameters();
					}
				} else if(GeneralSettings.gameNumberInLevel[(int)level] == 4) {
					if(gameController.numberOfHiddenObjects == 10) {
						SetWinParameters();
					}
				} else if(GeneralSettings.gameNumberInLevel[(int)level] == 5) {
					if(gameController.numberOfHiddenObjects == 12) {
						SetWinParameters();
					}
				} else if(GeneralSettings.gameNumberInLevel[(int)level] == 6) {
					if(gameController.numberOfHiddenObjects == 12) {
						SetWinParameters();
					}
				}
			} else {
				// On the TA path, the round is won when the round counter of levelTA is 1 and the
				// controller's TimeInt reaches 0.
				if(levelTA != Enums.WorldLevels.NULL) {
					if(GeneralSettings.gameNumberInLevel[(int)levelTA] == 1 && gameController.TimeInt == 0) {
						SetWinParameters();
					}
				}
			}
		}

		if(GeneralSettings.currentWorld == 1) {
			if(GeneralSettings.world2CurrentLevel == (int)level) {
				if(GeneralSettings.world2GameNumberInLevel[(int)level] == 1) {
					if(gameController.numberOfHiddenObjects == 4) {
						SetWinParameters();
					}
				} else if(GeneralSettings.world2GameNumberInLevel[(int)level] == 2) {
					if(gameController.numberOfHiddenObjects == 6) {
						SetWinParameters();
					}
				} else if(GeneralSettings.world2GameNumberInLevel[(int)level] == 3) {
					if(gameController.numberOfHiddenObjects == 8) {
						SetWinParameters();
					}
				} else if(GeneralSettings.world2GameNumberInLevel[(int)level] == 4) {
					if(gameController.numberOfHiddenObjects == 10) {
						SetWinParameters();
					}
				} else if(GeneralSettings.world2GameNumberInLevel[(int)level] == 5) {
					if(gameController.numberOfHiddenObjects == 12) {
						SetWinParameters();
					}
				} else if(GeneralSettings.world2GameNumberInLevel[(int)level] == 6) {
					if(gameController.numberOfHiddenObjects == 12) {
						SetWinParameters();
					}
				}
			} else {
				// World 1 TA check, reading world2GameNumberInLevel.
				if(levelTA != Enums.WorldLevels.NULL) {
					if(GeneralSettings.world2GameNumberInLevel[(int)levelTA] == 1 && gameController.TimeInt == 0) {
						SetWinParameters();
					}
				}
			}
		}

		if(GeneralSettings.currentWorld == 2) {
			if(GeneralSettings.world3CurrentLevel == (int)level) {
				if(GeneralSettings.world3GameNumberInLevel[(int)level] == 1) {
					if(gameController.numberOfHiddenObjects == 4) {
						SetWinParameters();
					}
				} else if(GeneralSettings.world3GameNumberInLevel[(int)level] == 2) {
					if(gameController.numberOfHiddenObjects == 6) {
						SetWinParameters();
					}
				} else if(GeneralSettings.world3GameNumberInLevel[(int)level] == 3) {
					if(gameController.numberOfHiddenObjects == 8) {
						SetWinParameters();
					}
				} else if(GeneralSettings.world3GameNumberInLevel[(int)level] == 4) {
					if(gameController.numberOfHiddenObjects == 10) {
						SetWinParameters();
					}
				} else if(GeneralSettings.world3GameNumberInLevel[(int)level] == 5) {
					if(gameController.numberOfHiddenObjects == 12) {
						SetWinParameters();
					}
				} else if(GeneralSettings.world3GameNumberInLevel[(int)level] == 6) {
					if(gameController.numberOfHiddenObjects == 12) {
						SetWinParameters();
					}
				}
			} else {
				// World 2 TA check, reading world3GameNumberInLevel.
				if(levelTA != Enums.WorldLevels.NULL) {
					if(GeneralSettings.world3GameNumberInLevel[(int)levelTA] == 1 && gameController.TimeInt == 0) {
						SetWinParameters();
					}
				}
			}
		}
	}

	/// <summary>
	/// Clears startGame first, so Update stops checking wins and handling taps. On the normal path
	/// the round counter rises but is capped at 6: 5 becomes 6, and 6 stays 6. pointsSum is added
	/// to the level's points, and both values are saved.
	/// </summary>
	private void SetWinParameters() {
		Variables.startGame = false;

		if(GeneralSettings.currentWorld == 0) {
			if(GeneralSettings.currentLevel == (int)level) {
				if(GeneralSettings.gameNumberInLevel[(int)level] < 6) {
					GeneralSettings.gameNumberInLevel[(int)level]++;
				}

				GeneralSettings.points[(int)level] += gameController.pointsSum;
				PlayerPrefs.SetInt(levelGameNumber, GeneralSettings.gameNumberInLevel[(int)level]);
				PlayerPrefs.SetInt(pointsInLevel, GeneralSettings.points[(int)level]);
			} else {
				// On the TA path, only the points of levelTA change and are saved; the round
				// counter is not advanced.
				GeneralSettings.points[(int)levelTA] += gameController.pointsSum;
				GeneralSettings.gameNumberInLevel[(int)levelTA] = GeneralSettings.gameNumberInLevel[(int)levelTA];
				PlayerPrefs.SetInt(pointsInLevelTA, GeneralSettings.points[(int)levelTA]);
			}
		}

		if(GeneralSettings.currentWorld == 1) {
			if(GeneralSettings.world2CurrentLevel == (int)level) {
				if(GeneralSettings.world2GameNumberInLevel[(int)level] < 6) {
					GeneralSettings.world2GameNumberInLevel[(int)level]++;
				}

				GeneralSettings.world2Points[(int)level] += gameController.pointsSum;
				PlayerPrefs.SetInt(levelGameNumber, GeneralSettings.world2GameNumberInLevel[(int)level]);
				PlayerPrefs.SetInt(pointsInLevel, GeneralSettings.world2Points[(int)level]);
			} else {
				GeneralSettings.world2Points[(int)levelTA] += gameController.pointsSum;
				GeneralSettings.world2GameNumberInLevel[(int)levelTA] = GeneralSettings.world2GameNumberInLevel[(int)levelTA];
				PlayerPrefs.SetInt(pointsInLevelTA, GeneralSettings.world2Points[(int)levelTA]);
			}
		}

		if(GeneralSettings.currentWorld == 2) {
			if(GeneralSettings.world3CurrentLevel == (int)level) {
				if(GeneralSettings.world3GameNumberInLevel[(int)level] < 6) {
					GeneralSettings.world3GameNumberInLevel[(int)level]++;
				}

				GeneralSettings.world3Points[(int)level] += gameController.pointsSum;
				PlayerPrefs.SetInt(levelGameNumber, GeneralSettings.world3GameNumberInLevel[(int)level]);
				PlayerPrefs.SetInt(pointsInLevel, GeneralSettings.world3Points[(int)level]);
			} else {
				GeneralSettings.world3Points[(int)levelTA] += gameController.pointsSum;
				GeneralSettings.world3GameNumberInLevel[(int)levelTA] = GeneralSettings.world3GameNumberInLevel[(int)levelTA];
				PlayerPrefs.SetInt(pointsInLevelTA, GeneralSettings.world3Points[(int)levelTA]);
			}
		}

		// Coins are added at the end of every round in every world. PlayerPrefs.Save writes all
		// the values set above to storage.
		GeneralSettings.coins += GeneralSettings.coinsAddedOnEndOfLevel;
		PlayerPrefs.SetInt("coins", GeneralSettings.coins);
		PlayerPrefs.Save();

		StartCoroutine(CallFinishLevelHolder());
	}

	/// <summary>
	/// Stops the controller's music only while music is switched on, then waits 1.1 seconds before
	/// hiding the play area and showing the high-score menu.
	/// </summary>
	private IEnumerator CallFinishLevelHolder() {
		if(SoundManager.Instance.musicOnOff == 1) {
			if(gameController.GetComponent<AudioSource>() != null) {
				gameController.GetComponent<AudioSource>().Stop();
			}
		}
		yield return new WaitForSeconds(1.1f);
		// Deactivates the object two levels up the hierarchy, so this transform must have both a
		// parent and a grandparent.
		transform.parent.transform.parent.gameObject.SetActive(false);
		gameController.menuManager.ShowMenu(gameController.menus.highScoreMenu);
		highScoreScript.FinishHolderInHighScoreMenu();
		// Polls once per frame until the menu's layer-0 animator state reports a normalizedTime of
		// 1 or more, which marks one full play of that state.
		while(true) {
			yield return null;
			var currentState = gameController.menus.highScoreMenu.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0);
			if(currentState.normalizedTime >= 1.0f) {
				break;
			}
		}
		gameObject.SetActive(false);
	}

	/// <summary>
	/// Raycasts at the release point. A background hit counts as a wrong answer, and hits on the
	/// named UI buttons are ignored. Any other hit is matched by GameObject name against the
	/// hidden-object array. The loop does not break, so every array entry with that name is scored.
	/// </summary>
	private void FindHiddenObjects() {
		result = gameController.RaycastFunct2D(Input.mousePosition);
		if(result.name.Equals("Background")) {
			gameController.WrongAnswer();
		} else if(result.name.Equals("Buttons") || result.name.Equals("BuyCoins") || result.name.Equals("ButtonHint")) {
			return;
		} else {
			for(int i = 0; i < gameController.hiddenObjectsInThisGame.Length; i++) {
				if(gameController.hiddenObjectsInThisGame[i].name.Equals(result.name)) {
					gameController.hiddenObjectsInThisGame[i].GetComponentInChildren<Animation>().Play();
					SetBingo(result.name, gameController.hiddenObjectsInThisGame[i]);
					// Disabling the collider keeps a found object from being hit and counted
					// again. That matters because Win compares the count for exact equality.
					gameController.hiddenObjectsInThisGame[i].GetComponent<Collider2D>().enabled = false;
					gameController.numberOfHiddenObjects++;
					gameController.AddScore(pointsPerObject);

					key = gameController.hiddenObjectsInThisGame[i].GetComponent<HiddenObject>().hiddenObjectName;
					value = gameController.hiddenObjectsInThisGame[i].GetComponent<HiddenObject>().translatedWord;
					// The controller receives the found object's name and word to update its
					// on-screen list.
					gameController.ChangeObjectInList(key, value);

					gameController.FillCombo();

					if(SoundManager.Instance.soundOnOff == 1) {
						// Plays the object's own AudioSource when one exists among its children;
						// otherwise it plays the shared correct-answer sound.
						if(result.gameObject.GetComponentInChildren(typeof(AudioSource)) == null) {
							SoundManager.Instance.SoundCorrectPlay();
						} else {
							(result.gameObject.GetComponentInChildren(typeof(AudioSource)) as AudioSource).Play();
						}
					}

					// A correct find resets the wrong-answer tally and turns the hint off.
					gameController.ResetWrongAnswers();
					gameController.DisableHint();
				}
			}
		}
	}

	/// <summary>
	/// Moves the bingo marker to the object's AnimationHolder/Pivot child, or to the object itself
	/// when there is none. It then restarts the bingo animation from normalized time 0.
	/// </summary>
	private void SetBingo(string result, GameObject hiddenObject) {
		pivot = hiddenObject.transform.Find("AnimationHolder/Pivot");
		gameController.bingos.bingo.transform.position = pivot != null ? pivot.position : hiddenObject.transform.position;
		gameController.bingos.bingoAnimator.Play(gameController.bingos.bingoStateHash, -1, 0f);
		// The multiplier label comes from the first combo flag that is set, checked from 2x up to
		// 6x; when none is set it shows X1.
		if(gameController.combos.combo2x) {
			gameController.bingos.bingoMultiplierText.text = "X2";
		} else if(gameController.combos.combo3x) {
			gameController.bingos.bingoMultiplierText.text = "X3";
		} else if(gameController.combos.combo4x) {
			gameController.bingos.bingoMultiplierText.text = "X4";
		} else if(gameController.combos.combo5x) {
			gameController.bingos.bingoMultiplierText.text = "X5";
		} else if(gameController.combos.combo6x) {
			gameController.bingos.bingoMultiplierText.text = "X6";
		} else {
			gameController.bingos.bingoMultiplierText.text = "X1";
		}
	}
}
