/*
 * A hidden-object level controller that may start a scene asset check with number 15 on wake, and
 * enables colliders one object at a time. The base class provides hiddenObjectsDictionary and the
 * hiddenObjectsInThisGame array; this subclass maps 45 item names to slots 0 to 44. EnableCollider
 * takes the dictionary's first key, switches the matching slot's Collider2D on and deletes the
 * key. Each call therefore handles exactly one entry until the dictionary is empty.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;


/// <summary>
/// The case order fixes which array slot each name reaches, so the scene's hiddenObjectsInThisGame
/// must list the objects in that order; for example, a "Cherries" key enables slot 20 here.
/// </summary>
public class GameControllerLevel14 : GameControllerBaseClass
{
    protected override void Awake()
    {
        // The base wake-up logic runs before the optional asset check below.
        base.Awake();
        // The coroutine starts only if the entry of world3GameNumberInLevel at world3CurrentLevel
        // is 1 and an AssetsController-tagged object is found; otherwise nothing more happens. The
        // lookup is repeated to fetch the component, and CheckAsset runs on this controller with
        // false, the SCENE type and 15.
        if (GeneralSettings.world3GameNumberInLevel[GeneralSettings.world3CurrentLevel] == 1)
            if (GameObject.FindGameObjectWithTag("AssetsController") != null)
                StartCoroutine(GameObject.FindGameObjectWithTag("AssetsController").GetComponent<AssetsController>()
                        .CheckAsset(false, Enums.TypeOfFilesForDownload.SCENE, 15));
    }

    /// <summary>
    /// Each call removes one dictionary entry and enables at most one collider, so the number of
    /// calls needed to empty the dictionary equals its entry count.
    /// </summary>
    public override void EnableCollider()
    {

        // Guards against calling First() on an empty dictionary; with no entries left, the call
        // has no effect.
        if (hiddenObjectsDictionary.Count > 0)
        {
            // Which entry is handled depends on the dictionary's enumeration order, not on the
            // order of these cases.
            switch (hiddenObjectsDictionary.First().Key)
            {
                case "Cauliflower":
                    hiddenObjectsInThisGame[0].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Red Cabbage":
                    hiddenObjectsInThisGame[1].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Clock":
                    hiddenObjectsInThisGame[2].GetComponent<Collider2D>().enabled = true;
                    break;
                // "Bananas" (slot 3) and "Banana" (slot 43) are separate cases, because matching
                // is by exact string, so each key reaches only its own slot.
                case "Bananas":
                    hiddenObjectsInThisGame[3].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Record":
                    hiddenObjectsInThisGame[4].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Fish":
                    hiddenObjectsInThisGame[5].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Tambour":
                    hiddenObjectsInThisGame[6].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Fork":
                    hiddenObjectsInThisGame[7].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Lime":
                    hiddenObjectsInThisGame[8].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Piggy Bank":
                    hiddenObjectsInThisGame[9].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Umbrella":
                    hiddenObjectsInThisGame[10].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Lemons":
                    hiddenObjectsInThisGame[11].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Milkshake":
                    hiddenObjectsInThisGame[12].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Rolling Pin":
                    hiddenObjectsInThisGame[13].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Toilet Paper":
                    hiddenObjectsInThisGame[14].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Salad":
                    hiddenObjectsInThisGame[15].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Wine Bottles":
                    hiddenObjectsInThisGame[16].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Hourglass":
                    hiddenObjectsInThisGame[17].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Kiwi":
                    hiddenObjectsInThisGame[18].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Plates":
                    hiddenObjectsInThisGame[19].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Cherries":
                    hiddenObjectsInThisGame[20].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Mouse Trap":
                    hiddenObjectsInThisGame[21].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Pancakes":
                    hiddenObjectsInThisGame[22].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Bread":
                    hiddenObjectsInThisGame[23].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Pears":
                    hiddenObjectsInThisGame[24].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Seahorse":
                    hiddenObjectsInThisGame[25].GetComponent<Collider2D>().enabled = true;
                    break;
                // "Kitchen Utensils" is slot 26 here, while the level 12 and level 13 controllers
                // map it to slot 0.
                case "Kitchen Utensils":
                    hiddenObjectsInThisGame[26].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Sushi":
                    hiddenObjectsInThisGame[27].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Garlic":
                    hiddenObjectsInThisGame[28].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Trumpet":
                    hiddenObjectsInThisGame[29].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Bell":
                    hiddenObjectsInThisGame[30].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Spaghetti":
                    hiddenObjectsInThisGame[31].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Baguette":
                    hiddenObjectsInThisGame[32].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Cocktail":
                    hiddenObjectsInThisGame[33].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Lipstick":
                    hiddenObjectsInThisGame[34].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Glasses":
                    hiddenObjectsInThisGame[35].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Coffee":
                    hiddenObjectsInThisGame[36].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Peach":
                    hiddenObjectsInThisGame[37].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Pepper":
                    hiddenObjectsInThisGame[38].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Gramophone":
                    hiddenObjectsInThisGame[39].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Camera":
                    hiddenObjectsInThisGame[40].GetComponent<Collider2D>().enabled = true;
                    break; 
                case "Coconut":
                    hiddenObjectsInThisGame[41].GetComponent<Collider2D>().enabled = true;
                    break; 
                case "Melon":
                    hiddenObjectsInThisGame[42].GetComponent<Collider2D>().enabled = true;
                    break; 
                case "Banana":
                    hiddenObjectsInThisGame[43].GetComponent<Collider2D>().enabled = true;
                    break; 
                // Croissant uses slot 44, the highest index read here, so the array needs at least
                // 45 entries for every case to work.
                case "Croissant":
                    hiddenObjectsInThisGame[44].GetComponent<Collider2D>().enabled = true;
                    break;
            }
            // Re-reading First() gives the key just switched on, because the switch only sets a
            // collider flag. The key is removed even if no case matched, so an unrecognised name
            // is discarded instead of blocking later entries.
            hiddenObjectsDictionary.Remove(hiddenObjectsDictionary.First().Key);
        }
        
    }
}
