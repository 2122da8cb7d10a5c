/*
 * Drives another level's hidden-object hunt and starts an asset check when the current world-2
 * level is on its first game. After the base Awake, a GeneralSettings value of 1 for the current
 * level plus a tagged AssetsController starts CheckAsset for the SCENE type with the number 7.
 * Each EnableCollider call then takes the first remaining label in hiddenObjectsDictionary,
 * switches on the Collider2D of the matching slot in hiddenObjectsInThisGame and deletes the
 * label, so hidden objects become clickable one at a time.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// Shares its structure with Level5; only the asset number passed in Awake and the label-to-slot
/// table differ.
/// </summary>
public class GameControllerLevel6 : GameControllerBaseClass
{
    /// <summary>
    /// Replaces the base Awake, which therefore runs only because of the explicit call that
    /// follows.
    /// </summary>
    protected override void Awake()
    {
        // Runs the base setup before the level-specific asset check is started.
        base.Awake();
        // world2CurrentLevel must be a valid index into world2GameNumberInLevel. Any game number
        // other than 1 skips the check entirely.
        if (GeneralSettings.world2GameNumberInLevel[GeneralSettings.world2CurrentLevel] == 1)
        {
            // If no object carries the AssetsController tag, nothing is started and Awake simply
            // returns.
            if (GameObject.FindGameObjectWithTag("AssetsController") != null)
            {
                // The coroutine belongs to this component, so it ends if this object is destroyed
                // or deactivated. The tagged object is found again for the call, and 7 is passed
                // where Level5 passes 6.
                StartCoroutine(
              GameObject.FindGameObjectWithTag("AssetsController").GetComponent<AssetsController>().CheckAsset(false,
               Enums.TypeOfFilesForDownload.SCENE, 7));
            }
        }
    }

    /// <summary>
    /// Each call while labels remain removes exactly one label and enables at most one collider;
    /// with no labels left it returns without effect.
    /// </summary>
    public override void EnableCollider()
    {
        // First() below throws on an empty dictionary, so this guard is required.
        if (hiddenObjectsDictionary.Count > 0)
        {
            // Chooses the slot from the first key as the dictionary enumerates it; labels must
            // match exactly, including case and spaces.
            switch (hiddenObjectsDictionary.First().Key)
            {
                // Worked example: a first key of "Ornament" enables slot 0, and "Microwave"
                // enables slot 8.
                case "Ornament":
                    hiddenObjectsInThisGame[0].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Plates":
                    hiddenObjectsInThisGame[1].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Heart Cookie":
                    hiddenObjectsInThisGame[2].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Cutting Board":
                    hiddenObjectsInThisGame[3].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Dumbbells":
                    hiddenObjectsInThisGame[4].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Bongo Drum":
                    hiddenObjectsInThisGame[5].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Gingerbread Man":
                    hiddenObjectsInThisGame[6].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Fan":
                    hiddenObjectsInThisGame[7].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Microwave":
                    hiddenObjectsInThisGame[8].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Teddy Bears":
                    hiddenObjectsInThisGame[9].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Fish":
                    hiddenObjectsInThisGame[10].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Towel":
                    hiddenObjectsInThisGame[11].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Radio":
                    hiddenObjectsInThisGame[12].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Tulips":
                    hiddenObjectsInThisGame[13].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Toilet Paper":
                    hiddenObjectsInThisGame[14].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Popcorn":
                    hiddenObjectsInThisGame[15].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Salad":
                    hiddenObjectsInThisGame[16].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Blueberry Pie":
                    hiddenObjectsInThisGame[17].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Pizza Box":
                    hiddenObjectsInThisGame[18].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Blender":
                    hiddenObjectsInThisGame[19].GetComponent<Collider2D>().enabled = true;
                    break;
                // "Rolling Pin" sits at slot 20 in this table but at slot 7 in Level4, because
                // each table follows its own level's object order.
                case "Rolling Pin":
                    hiddenObjectsInThisGame[20].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Slipper":
                    hiddenObjectsInThisGame[21].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Baguette":
                    hiddenObjectsInThisGame[22].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Spoon":
                    hiddenObjectsInThisGame[23].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Lipstick":
                    hiddenObjectsInThisGame[24].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Coffee Cup":
                    hiddenObjectsInThisGame[25].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Lime":
                    hiddenObjectsInThisGame[26].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Banana Peel":
                    hiddenObjectsInThisGame[27].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Toaster":
                    hiddenObjectsInThisGame[28].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Ice Cream":
                    hiddenObjectsInThisGame[29].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Toast Bread":
                    hiddenObjectsInThisGame[30].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Cherries":
                    hiddenObjectsInThisGame[31].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Kettle":
                    hiddenObjectsInThisGame[32].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Notebook":
                    hiddenObjectsInThisGame[33].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Mushroom":
                    hiddenObjectsInThisGame[34].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Watermelon":
                    hiddenObjectsInThisGame[35].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Nail Polish":
                    hiddenObjectsInThisGame[36].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Spaghetti":
                    hiddenObjectsInThisGame[37].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Plunger":
                    hiddenObjectsInThisGame[38].GetComponent<Collider2D>().enabled = true;
                    break;
                // The last slot is 39, so hiddenObjectsInThisGame needs at least 40 entries, and
                // each slot that is reached needs a Collider2D.
                case "Garlic":
                    hiddenObjectsInThisGame[39].GetComponent<Collider2D>().enabled = true;
                    break;
            }
            // Deletes the key the switch used, which is still first because nothing changed the
            // dictionary in between. A label with no matching case is removed as well and is not
            // tried again.
            hiddenObjectsDictionary.Remove(hiddenObjectsDictionary.First().Key);
        }
    }
}
