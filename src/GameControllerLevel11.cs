/*
 * Turns on the Collider2D of one hidden object per call, picked by the first name in
 * hiddenObjectsDictionary. A table of forty-one names maps each name to a slot from 0 to 40 of
 * hiddenObjectsInThisGame, and both collections belong to GameControllerBaseClass. Awake also
 * starts an asset check through an AssetsController, but only when world 3's game number for the
 * current level equals 1 and an object with that tag exists. Each EnableCollider call consumes one
 * dictionary entry, so repeated calls empty the dictionary in its enumeration order.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;

public class GameControllerLevel11 : GameControllerBaseClass {
  /// <summary>
  /// Calls the base Awake before anything else, so the asset check starts only after the base
  /// class's Awake has run.
  /// </summary>
  protected override void Awake ()
  {
    base.Awake ();
    // The check runs only if the world3GameNumberInLevel entry at world3CurrentLevel is 1 and an
    // object tagged AssetsController is found. That object is looked up a second time to get its
    // AssetsController. The coroutine runs on this controller with false, SCENE and 12 passed
    // unchanged to CheckAsset.
    if (GeneralSettings.world3GameNumberInLevel[GeneralSettings.world3CurrentLevel] == 1 && GameObject.FindGameObjectWithTag ("AssetsController") != null)
      StartCoroutine (GameObject.FindGameObjectWithTag ("AssetsController").GetComponent<AssetsController> ().CheckAsset (false, Enums.TypeOfFilesForDownload.SCENE, 12));
  }

  #region GameControllerBaseClass implementation

  /// <summary>
  /// Reads the first key, enables the collider of the element mapped to it, then removes the key.
  /// Example: with "Snowflake" first, element 4 is enabled and "Snowflake" is removed, so the next
  /// call handles the entry after it.
  /// </summary>
  public override void EnableCollider ()
  {
    // When the dictionary is empty nothing happens, which also keeps First() from throwing on an
    // empty sequence.
    if (hiddenObjectsDictionary.Count > 0 ){
      // Keys must match these strings exactly, including case, spaces and punctuation. The array
      // needs at least 41 elements in this order, and each element reached needs a Collider2D.
      switch (hiddenObjectsDictionary.First().Key) {
      case "Light Bulb":
        hiddenObjectsInThisGame [0].GetComponent<Collider2D> ().enabled = true;
        break;

      case "Balloon":
        hiddenObjectsInThisGame [1].GetComponent<Collider2D> ().enabled = true;
        break;

      case "Teddy Bear":
        hiddenObjectsInThisGame [2].GetComponent<Collider2D> ().enabled = true;
        break;

      // The key must contain the hyphen and both capitals exactly as written to select element 3.
      case "Oil-Paper Umbrella":
        hiddenObjectsInThisGame [3].GetComponent<Collider2D> ().enabled = true;
        break;

      case "Snowflake":
        hiddenObjectsInThisGame [4].GetComponent<Collider2D> ().enabled = true;
        break;

      case "Bird Cage":
        hiddenObjectsInThisGame [5].GetComponent<Collider2D> ().enabled = true;
        break;

      case "Scooter":
        hiddenObjectsInThisGame [6].GetComponent<Collider2D> ().enabled = true;
        break;

      case "Telescope":
        hiddenObjectsInThisGame [7].GetComponent<Collider2D> ().enabled = true;
        break;

      case "Grapes":
        hiddenObjectsInThisGame [8].GetComponent<Collider2D> ().enabled = true;
        break;

      case "Fish":
        hiddenObjectsInThisGame [9].GetComponent<Collider2D> ().enabled = true;
        break;

      case "Ship":
        hiddenObjectsInThisGame [10].GetComponent<Collider2D> ().enabled = true;
        break;

      case "Glass of Milk":
        hiddenObjectsInThisGame [11].GetComponent<Collider2D> ().enabled = true;
        break;

      case "Chocolate Candy":
        hiddenObjectsInThisGame [12].GetComponent<Collider2D> ().enabled = true;
        break;

      case "Plasma Ball":
        hiddenObjectsInThisGame [13].GetComponent<Collider2D> ().enabled = true;
        break;

      case "Speaker":
        hiddenObjectsInThisGame [14].GetComponent<Collider2D> ().enabled = true;
        break;

      case "Christmas Tree":
        hiddenObjectsInThisGame [15].GetComponent<Collider2D> ().enabled = true;
        break;

      case "Handcuffs":
        hiddenObjectsInThisGame [16].GetComponent<Collider2D> ().enabled = true;
        break;

      case "Garlic":
        hiddenObjectsInThisGame [17].GetComponent<Collider2D> ().enabled = true;
        break;

      case "Bird":
        hiddenObjectsInThisGame [18].GetComponent<Collider2D> ().enabled = true;
        break;

      case "Apple":
        hiddenObjectsInThisGame [19].GetComponent<Collider2D> ().enabled = true;
        break;

      case "Apron":
        hiddenObjectsInThisGame [20].GetComponent<Collider2D> ().enabled = true;
        break;

      case "Roses":
        hiddenObjectsInThisGame [21].GetComponent<Collider2D> ().enabled = true;
        break;

      case "Butterfly":
        hiddenObjectsInThisGame [22].GetComponent<Collider2D> ().enabled = true;
        break;

      case "Plates":
        hiddenObjectsInThisGame [23].GetComponent<Collider2D> ().enabled = true;
        break;

      case "Baguette":
        hiddenObjectsInThisGame [24].GetComponent<Collider2D> ().enabled = true;
        break;

      case "Pineapple":
        hiddenObjectsInThisGame [25].GetComponent<Collider2D> ().enabled = true;
        break;

      case "Coffee Cup":
        hiddenObjectsInThisGame [26].GetComponent<Collider2D> ().enabled = true;
        break;

      case "Cherries":
        hiddenObjectsInThisGame [27].GetComponent<Collider2D> ().enabled = true;
        break;

      case "Quail Eggs":
        hiddenObjectsInThisGame [28].GetComponent<Collider2D> ().enabled = true;
        break;

      case "Coke":
        hiddenObjectsInThisGame [29].GetComponent<Collider2D> ().enabled = true;
        break;

      case "Cannon":
        hiddenObjectsInThisGame [30].GetComponent<Collider2D> ().enabled = true;
        break;

      case "Sunglasses":
        hiddenObjectsInThisGame [31].GetComponent<Collider2D> ().enabled = true;
        break;

      // A name's slot comes only from this class's own table. Here "Clock" is slot 32, while the
      // table in GameControllerLevel10 maps it to slot 4.
      case "Clock":
        hiddenObjectsInThisGame [32].GetComponent<Collider2D> ().enabled = true;
        break;

      case "Dreamcatcher":
        hiddenObjectsInThisGame [33].GetComponent<Collider2D> ().enabled = true;
        break;

      case "Ribbon":
        hiddenObjectsInThisGame [34].GetComponent<Collider2D> ().enabled = true;
        break;

      case "Billiard Ball":
        hiddenObjectsInThisGame [35].GetComponent<Collider2D> ().enabled = true;
        break;

      case "Wine Bottles":
        hiddenObjectsInThisGame [36].GetComponent<Collider2D> ().enabled = true;
        break;

      case "Lava Lamp":
        hiddenObjectsInThisGame [37].GetComponent<Collider2D> ().enabled = true;
        break;

      case "Candle":
        hiddenObjectsInThisGame [38].GetComponent<Collider2D> ().enabled = true;
        break;

      case "Domino":
        hiddenObjectsInThisGame [39].GetComponent<Collider2D> ().enabled = true;
        break;

      case "Lighter":
        hiddenObjectsInThisGame [40].GetComponent<Collider2D> ().enabled = true;
        break;
      }

      // The first key is removed after the switch even when no case matched, so an unknown name is
      // dropped without enabling anything.
      hiddenObjectsDictionary.Remove (hiddenObjectsDictionary.First().Key);
    }
  }

  #endregion
}
