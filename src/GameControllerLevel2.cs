/*
 * Enables the collider of one hidden object per call, in the order its names come out of the
 * inherited hiddenObjectsDictionary. The first name chooses an index into the inherited
 * hiddenObjectsInThisGame, that object's Collider2D is enabled, and the name is then dropped from
 * the dictionary. Repeated calls walk through the pending names until none remain. The index table
 * must agree with how the level's objects are ordered in that collection.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Kitchen-themed table of 37 names mapped to slots 0 through 36. Both collections it touches are
/// inherited from GameControllerBaseClass.
/// </summary>
public class GameControllerLevel2 : GameControllerBaseClass
{
    /// <summary>
    /// A call enables at most one collider and removes exactly one pending name. An empty
    /// dictionary is the only case that changes nothing.
    /// </summary>
    public override void EnableCollider()
    {
        // This guard stops First() from being reached on an empty dictionary, where it would throw
        // instead of quietly doing nothing.
        if (hiddenObjectsDictionary.Count > 0)
        {
            // A name matching none of the cases is still removed below, so it is dropped without
            // any collider being enabled.
            switch (hiddenObjectsDictionary.First().Key)
            {
                // Slot numbers follow the order of the cases: "Coffee Machine" selects element 0,
                // and so on up to "Corn" at 36. The collection therefore needs at least 37
                // elements, each holding a Collider2D.
                case "Coffee Machine":
                    hiddenObjectsInThisGame[0].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Frying Pans":
                    hiddenObjectsInThisGame[1].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Dried Herbs":
                    hiddenObjectsInThisGame[2].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Honey":
                    hiddenObjectsInThisGame[3].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Seashell":
                    hiddenObjectsInThisGame[4].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Toast Bread":
                    hiddenObjectsInThisGame[5].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Goldfish":
                    hiddenObjectsInThisGame[6].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Clothes Hanger":
                    hiddenObjectsInThisGame[7].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Turkey":
                    hiddenObjectsInThisGame[8].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Ice Cream":
                    hiddenObjectsInThisGame[9].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Baguette":
                    hiddenObjectsInThisGame[10].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Wedge of Cheese":
                    hiddenObjectsInThisGame[11].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Spoon":
                    hiddenObjectsInThisGame[12].GetComponent<Collider2D>().enabled = true;
                    break;
                // The same name means a different slot in each level: "Rolling Pin" is 13 here, 15
                // in level 15 and 22 in level 3.
                case "Rolling Pin":
                    hiddenObjectsInThisGame[13].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Pizza":
                    hiddenObjectsInThisGame[14].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Coffee Cup":
                    hiddenObjectsInThisGame[15].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Croissant":
                    hiddenObjectsInThisGame[16].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Plates":
                    hiddenObjectsInThisGame[17].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Kettle":
                    hiddenObjectsInThisGame[18].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Kitchen Scale":
                    hiddenObjectsInThisGame[19].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Mushroom":
                    hiddenObjectsInThisGame[20].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Banana Peel":
                    hiddenObjectsInThisGame[21].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Lizard":
                    hiddenObjectsInThisGame[22].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Roses":
                    hiddenObjectsInThisGame[23].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Knife":
                    hiddenObjectsInThisGame[24].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Piece of Cake":
                    hiddenObjectsInThisGame[25].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Cupcake":
                    hiddenObjectsInThisGame[26].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Olives":
                    hiddenObjectsInThisGame[27].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Paw Print":
                    hiddenObjectsInThisGame[28].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Bacon":
                    hiddenObjectsInThisGame[29].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Ant":
                    hiddenObjectsInThisGame[30].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Hamburger":
                    hiddenObjectsInThisGame[31].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Donut":
                    hiddenObjectsInThisGame[32].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Ladybug":
                    hiddenObjectsInThisGame[33].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Chili Peppers":
                    hiddenObjectsInThisGame[34].GetComponent<Collider2D>().enabled = true;
                    break;
                // Short keys like "Pi" still need an exact, case-sensitive match. "pi" or "PI"
                // would match no case and be dropped.
                case "Pi":
                    hiddenObjectsInThisGame[35].GetComponent<Collider2D>().enabled = true;
                    break;
                // Highest slot in this table. Adding an object means a new case at 37 and one more
                // element at the end of the scene's collection.
                case "Corn":
                    hiddenObjectsInThisGame[36].GetComponent<Collider2D>().enabled = true;
                    break;

            }
            // This runs after the switch, so the dictionary shrinks by one whether or not a case
            // matched. First() yields the same key as in the switch because nothing has changed
            // the dictionary in between.
            hiddenObjectsDictionary.Remove(hiddenObjectsDictionary.First().Key);
        }
    }
}
