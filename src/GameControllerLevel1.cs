/*
 * Turns on the Collider2D of one hidden object per call, choosing it by the name that comes first
 * in hiddenObjectsDictionary. Both that dictionary and the hiddenObjectsInThisGame array come from
 * GameControllerBaseClass, and this class adds only the name-to-slot table in EnableCollider. Each
 * call maps one name to a fixed array slot, from 0 to 31, and then removes that name. Repeated
 * calls therefore work through the dictionary in its enumeration order until it is empty.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;

public class GameControllerLevel1 : GameControllerBaseClass {

  #region GameControllerBaseClass implementation

  /// <summary>
  /// Takes whichever entry the dictionary enumerates first, enables the collider of the array
  /// element tied to that name, then removes the entry. Example: with "Egg" first, element 2's
  /// collider is turned on and "Egg" is dropped, so the next call reads the entry that follows it.
  /// </summary>
  public override void EnableCollider ()
  {
    
    // With an empty dictionary the call does nothing, which also keeps First() from throwing on an
    // empty sequence.
    if (hiddenObjectsDictionary.Count > 0 ){
      // String cases match exactly and case-sensitively. The array must be ordered to fit these
      // indices, so it needs at least 32 elements, and each element reached here must carry a
      // Collider2D.
      switch (hiddenObjectsDictionary.First().Key) {
      case "Banana":
        hiddenObjectsInThisGame [0].GetComponent<Collider2D> ().enabled = true;
        break;

      case "Wrench":
        hiddenObjectsInThisGame [1].GetComponent<Collider2D> ().enabled = true;
        break;

      case "Egg":
        hiddenObjectsInThisGame [2].GetComponent<Collider2D> ().enabled = true;
        break;

      case "Knife":
        hiddenObjectsInThisGame [3].GetComponent<Collider2D> ().enabled = true;
        break;

      case "Limes":
        hiddenObjectsInThisGame [4].GetComponent<Collider2D> ().enabled = true;
        break;

      case "Cucumbers":
        hiddenObjectsInThisGame [5].GetComponent<Collider2D> ().enabled = true;
        break;

      case "Cupcake":
        hiddenObjectsInThisGame [6].GetComponent<Collider2D> ().enabled = true;
        break;

      case "Bottle":
        hiddenObjectsInThisGame [7].GetComponent<Collider2D> ().enabled = true;
        break;

      case "Candle":
        hiddenObjectsInThisGame [8].GetComponent<Collider2D> ().enabled = true;
        break;

      case "Pineapple":
        hiddenObjectsInThisGame [9].GetComponent<Collider2D> ().enabled = true;
        break;

      case "Binoculars":
        hiddenObjectsInThisGame [10].GetComponent<Collider2D> ().enabled = true;
        break;

      case "Popcorn":
        hiddenObjectsInThisGame [11].GetComponent<Collider2D> ().enabled = true;
        break;

      case "Clock":
        hiddenObjectsInThisGame [12].GetComponent<Collider2D> ().enabled = true;
        break;

      case "Jam Jar":
        hiddenObjectsInThisGame [13].GetComponent<Collider2D> ().enabled = true;
        break;

      case "Chocolate":
        hiddenObjectsInThisGame [14].GetComponent<Collider2D> ().enabled = true;
        break;

      case "Green Apple":
        hiddenObjectsInThisGame [15].GetComponent<Collider2D> ().enabled = true;
        break;

      case "Keys":
        hiddenObjectsInThisGame [16].GetComponent<Collider2D> ().enabled = true;
        break;

      case "Green Cocktail":
        hiddenObjectsInThisGame [17].GetComponent<Collider2D> ().enabled = true;
        break;

      case "Purple Cocktail":
        hiddenObjectsInThisGame [18].GetComponent<Collider2D> ().enabled = true;
        break;

      case "Red Cocktail":
        hiddenObjectsInThisGame [19].GetComponent<Collider2D> ().enabled = true;
        break;

      case "Fish Bowl":
        hiddenObjectsInThisGame [20].GetComponent<Collider2D> ().enabled = true;
        break;

      case "Oven Glove":
        hiddenObjectsInThisGame [21].GetComponent<Collider2D> ().enabled = true;
        break;

      case "Kettle":
        hiddenObjectsInThisGame [22].GetComponent<Collider2D> ().enabled = true;
        break;

      case "Ice Cream":
        hiddenObjectsInThisGame [23].GetComponent<Collider2D> ().enabled = true;
        break;

      case "Lizard":
        hiddenObjectsInThisGame [24].GetComponent<Collider2D> ().enabled = true;
        break;

      case "Toothbrush":
        hiddenObjectsInThisGame [25].GetComponent<Collider2D> ().enabled = true;
        break;

      case "Cherries":
        hiddenObjectsInThisGame [26].GetComponent<Collider2D> ().enabled = true;
        break;

      case "Lipstick":
        hiddenObjectsInThisGame [27].GetComponent<Collider2D> ().enabled = true;
        break;

      case "Red Apple":
        hiddenObjectsInThisGame [28].GetComponent<Collider2D> ().enabled = true;
        break;

      case "Salt And Pepper":
        hiddenObjectsInThisGame [29].GetComponent<Collider2D> ().enabled = true;
        break;

      case "Tomatoes":
        hiddenObjectsInThisGame [30].GetComponent<Collider2D> ().enabled = true;
        break;

      case "Peas":
        hiddenObjectsInThisGame [31].GetComponent<Collider2D> ().enabled = true;
        break;
      }

      // Removal happens after the switch whether or not a case matched, so a name with no case is
      // discarded without enabling anything. First() is evaluated again here and names the same
      // entry as above, because nothing changes the dictionary in between.
      hiddenObjectsDictionary.Remove (hiddenObjectsDictionary.First().Key);
    }
  }

  #endregion
}
