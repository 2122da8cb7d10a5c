/*
 * Turns on the Collider2D of one hidden object per call, picked by the first name in
 * hiddenObjectsDictionary. A table of forty-two names maps each name to a slot from 0 to 41 of
 * hiddenObjectsInThisGame, and both collections belong to GameControllerBaseClass. Awake also
 * starts an asset check through an AssetsController, but only when world 3's game number for the
 * current level equals 1 and an object with that tag exists. EnableCollider consumes one
 * dictionary entry per call, so repeated calls drain the dictionary in its enumeration order.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;

public class GameControllerLevel10 : GameControllerBaseClass {
  /// <summary>
  /// Calls the base Awake first, so the base class's own Awake work is done before the asset check
  /// begins.
  /// </summary>
  protected override void Awake ()
  {
    base.Awake ();
    // Both conditions must hold: the world3GameNumberInLevel entry at world3CurrentLevel must
    // equal 1, and a GameObject tagged AssetsController must be found. The tag lookup runs twice,
    // once to test for the object and once to fetch its AssetsController component. The coroutine
    // is started on this controller, so it runs under this object's lifetime, and false, SCENE and
    // 11 are passed unchanged to CheckAsset.
    if (GeneralSettings.world3GameNumberInLevel[GeneralSettings.world3CurrentLevel] == 1 && GameObject.FindGameObjectWithTag ("AssetsController") != null)
      StartCoroutine (GameObject.FindGameObjectWithTag ("AssetsController").GetComponent<AssetsController> ().CheckAsset (false, Enums.TypeOfFilesForDownload.SCENE, 11));
  }

  #region GameControllerBaseClass implementation

  /// <summary>
  /// Reads the first key, enables the matching element's collider, then removes that key. Example:
  /// with "Coffee Pot" first, element 5 is enabled and "Coffee Pot" leaves the dictionary, so the
  /// next call handles the entry after it.
  /// </summary>
  public override void EnableCollider ()
  {
    // An empty dictionary makes the call a no-op and keeps First() from throwing.
    if (hiddenObjectsDictionary.Count > 0 ){
      // Matches are exact and case-sensitive. The array needs at least 42 elements in this order,
      // and each one reached needs a Collider2D.
      switch (hiddenObjectsDictionary.First().Key) {
      case "Roast Chicken":
        hiddenObjectsInThisGame [0].GetComponent<Collider2D> ().enabled = true;
        break;


      case "Plates":
        hiddenObjectsInThisGame [1].GetComponent<Collider2D> ().enabled = true;
        break;

      case "Glasses":
        hiddenObjectsInThisGame [2].GetComponent<Collider2D> ().enabled = true;
        break;

      case "Corn":
        hiddenObjectsInThisGame [3].GetComponent<Collider2D> ().enabled = true;
        break;

      case "Clock":
        hiddenObjectsInThisGame [4].GetComponent<Collider2D> ().enabled = true;
        break;

      case "Coffee Pot":
        hiddenObjectsInThisGame [5].GetComponent<Collider2D> ().enabled = true;
        break;

      case "Banana":
        hiddenObjectsInThisGame [6].GetComponent<Collider2D> ().enabled = true;
        break;

      case "Spice Jars":
        hiddenObjectsInThisGame [7].GetComponent<Collider2D> ().enabled = true;
        break;

      case "Radio":
        hiddenObjectsInThisGame [8].GetComponent<Collider2D> ().enabled = true;
        break;

      case "Salt And Pepper":
        hiddenObjectsInThisGame [9].GetComponent<Collider2D> ().enabled = true;
        break;

      case "Wine":
        hiddenObjectsInThisGame [10].GetComponent<Collider2D> ().enabled = true;
        break;

      case "Cauliflower":
        hiddenObjectsInThisGame [11].GetComponent<Collider2D> ().enabled = true;
        break;

      case "Eggplant":
        hiddenObjectsInThisGame [12].GetComponent<Collider2D> ().enabled = true;
        break;

      case "Coffee Cup":
        hiddenObjectsInThisGame [13].GetComponent<Collider2D> ().enabled = true;
        break;

      case "Peach":
        hiddenObjectsInThisGame [14].GetComponent<Collider2D> ().enabled = true;
        break;

      case "Mug":
        hiddenObjectsInThisGame [15].GetComponent<Collider2D> ().enabled = true;
        break;

      case "Orange Juice":
        hiddenObjectsInThisGame [16].GetComponent<Collider2D> ().enabled = true;
        break;

      case "Cutting Board":
        hiddenObjectsInThisGame [17].GetComponent<Collider2D> ().enabled = true;
        break;

      case "Rolling Pin":
        hiddenObjectsInThisGame [18].GetComponent<Collider2D> ().enabled = true;
        break;

      case "Deer Mantelpiece":
        hiddenObjectsInThisGame [19].GetComponent<Collider2D> ().enabled = true;
        break;

      // This case string ends with a space, so only a key carrying the same trailing space selects
      // element 20. A key of "Red Onion" without the space matches no case and enables nothing.
      case "Red Onion ":
        hiddenObjectsInThisGame [20].GetComponent<Collider2D> ().enabled = true;
        break;

      case "Onion":
        hiddenObjectsInThisGame [21].GetComponent<Collider2D> ().enabled = true;
        break;

      case "Donut":
        hiddenObjectsInThisGame [22].GetComponent<Collider2D> ().enabled = true;
        break;

      case "Ice Cream":
        hiddenObjectsInThisGame [23].GetComponent<Collider2D> ().enabled = true;
        break;

      case "Hamburger":
        hiddenObjectsInThisGame [24].GetComponent<Collider2D> ().enabled = true;
        break;

      case "Scissors":
        hiddenObjectsInThisGame [25].GetComponent<Collider2D> ().enabled = true;
        break;

      case "Tomato":
        hiddenObjectsInThisGame [26].GetComponent<Collider2D> ().enabled = true;
        break;

      case "Fan":
        hiddenObjectsInThisGame [27].GetComponent<Collider2D> ().enabled = true;
        break;

      case "Cheese":
        hiddenObjectsInThisGame [28].GetComponent<Collider2D> ().enabled = true;
        break;

      case "Slipper":
        hiddenObjectsInThisGame [29].GetComponent<Collider2D> ().enabled = true;
        break;

      case "Lollipop":
        hiddenObjectsInThisGame [30].GetComponent<Collider2D> ().enabled = true;
        break;

      case "Books":
        hiddenObjectsInThisGame [31].GetComponent<Collider2D> ().enabled = true;
        break;

      case "Red Cabbage":
        hiddenObjectsInThisGame [32].GetComponent<Collider2D> ().enabled = true;
        break;

      case "Orange":
        hiddenObjectsInThisGame [33].GetComponent<Collider2D> ().enabled = true;
        break;

      case "Knife":
        hiddenObjectsInThisGame [34].GetComponent<Collider2D> ().enabled = true;
        break;

      case "Baguette":
        hiddenObjectsInThisGame [35].GetComponent<Collider2D> ().enabled = true;
        break;

      case "Poster":
        hiddenObjectsInThisGame [36].GetComponent<Collider2D> ().enabled = true;
        break;

      case "Chinese Cabbage":
        hiddenObjectsInThisGame [37].GetComponent<Collider2D> ().enabled = true;
        break;

      case "Wine Bottles":
        hiddenObjectsInThisGame [38].GetComponent<Collider2D> ().enabled = true;
        break;

      case "Melon":
        hiddenObjectsInThisGame [39].GetComponent<Collider2D> ().enabled = true;
        break;

      case "Cat":
        hiddenObjectsInThisGame [40].GetComponent<Collider2D> ().enabled = true;
        break;

      case "Coffee Grinder":
        hiddenObjectsInThisGame [41].GetComponent<Collider2D> ().enabled = true;
        break;
      }

      // The key is removed whether or not a case matched, so an unmatched name is dropped silently
      // and the next call moves on to the following entry.
      hiddenObjectsDictionary.Remove (hiddenObjectsDictionary.First().Key);
    }
  }

  #endregion
}
