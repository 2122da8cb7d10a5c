/*
 * A hidden-object level controller that may start a scene asset check when it wakes, and turns one
 * listed object clickable for each EnableCollider call. The base class holds
 * hiddenObjectsDictionary and hiddenObjectsInThisGame; this subclass adds only the mapping from an
 * item name to a fixed slot in that array. Each EnableCollider call reads the dictionary's first
 * key, enables the Collider2D in the matching slot and removes that key. Repeated calls therefore
 * work through the dictionary one entry at a time until it is empty.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;


/// <summary>
/// EnableCollider names 42 items for slots 0 to 41, so each name reaches its intended object only
/// if hiddenObjectsInThisGame holds the objects in that same order.
/// </summary>
public class GameControllerLevel12 : GameControllerBaseClass
{
    /// <summary>
    /// base.Awake runs first, so the asset check starts only after the base class's own wake-up
    /// logic has finished.
    /// </summary>
    protected override void Awake()
    {
        base.Awake();
        // The check starts only when world3GameNumberInLevel at index world3CurrentLevel equals 1,
        // and only if an object tagged AssetsController exists; otherwise Awake ends here. The tag
        // lookup runs twice: once for the null test and once to get the AssetsController
        // component. CheckAsset is called with false, the SCENE file type and 13, and it runs as a
        // coroutine on this controller, so it stops if this object is destroyed.
        if (GeneralSettings.world3GameNumberInLevel[GeneralSettings.world3CurrentLevel] == 1)
            if (GameObject.FindGameObjectWithTag("AssetsController") != null)
                StartCoroutine(GameObject.FindGameObjectWithTag("AssetsController").GetComponent<AssetsController>()
                .CheckAsset(false, Enums.TypeOfFilesForDownload.SCENE, 13));
    }

    /// <summary>
    /// An empty dictionary makes this a no-op. Otherwise one key is consumed per call: at most one
    /// collider is enabled, and the key is removed even when its name matches no case.
    /// </summary>
    public override void EnableCollider()
    {
        if (hiddenObjectsDictionary.Count > 0)
        {
            // The name comes from First(), so the next object enabled depends on how
            // hiddenObjectsDictionary enumerates its entries, not on the order of these cases.
            // Example: if the first key is "Cherries", slot 2's collider is enabled and "Cherries"
            // is then removed.
            switch (hiddenObjectsDictionary.First().Key)
            {
                case "Kitchen Utensils":
                    hiddenObjectsInThisGame[0].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Blue Cheese":
                    hiddenObjectsInThisGame[1].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Cherries":
                    hiddenObjectsInThisGame[2].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Cat":
                    hiddenObjectsInThisGame[3].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Balance Scale":
                    hiddenObjectsInThisGame[4].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Pumpkin":
                    hiddenObjectsInThisGame[5].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Rolling Pin":
                    hiddenObjectsInThisGame[6].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Apple":
                    hiddenObjectsInThisGame[7].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Penguin":
                    hiddenObjectsInThisGame[8].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Kitchen Towel":
                    hiddenObjectsInThisGame[9].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Pineapple":
                    hiddenObjectsInThisGame[10].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Hammer":
                    hiddenObjectsInThisGame[11].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Avocado":
                    hiddenObjectsInThisGame[12].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Hamburger":
                    hiddenObjectsInThisGame[13].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Disco Ball":
                    hiddenObjectsInThisGame[14].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Ladybug":
                    hiddenObjectsInThisGame[15].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Basket":
                    hiddenObjectsInThisGame[16].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Wine Bottles":
                    hiddenObjectsInThisGame[17].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Fish":
                    hiddenObjectsInThisGame[18].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Spice Herbs":
                    hiddenObjectsInThisGame[19].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Radishes":
                    hiddenObjectsInThisGame[20].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Cupcake":
                    hiddenObjectsInThisGame[21].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Tea Cup":
                    hiddenObjectsInThisGame[22].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Corn":
                    hiddenObjectsInThisGame[23].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Plates":
                    hiddenObjectsInThisGame[24].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Orange":
                    hiddenObjectsInThisGame[25].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Melon":
                    hiddenObjectsInThisGame[26].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Waves":
                    hiddenObjectsInThisGame[27].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Owl":
                    hiddenObjectsInThisGame[28].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Garlic":
                    hiddenObjectsInThisGame[29].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Bananas":
                    hiddenObjectsInThisGame[30].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Moon":
                    hiddenObjectsInThisGame[31].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Kettle":
                    hiddenObjectsInThisGame[32].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Red Bell Pepper":
                    hiddenObjectsInThisGame[33].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Chinese Cabbage":
                    hiddenObjectsInThisGame[34].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Lizard":
                    hiddenObjectsInThisGame[35].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Clock":
                    hiddenObjectsInThisGame[36].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Billiard Ball":
                    hiddenObjectsInThisGame[37].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Octopus":
                    hiddenObjectsInThisGame[38].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Umbrella":
                    hiddenObjectsInThisGame[39].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Knife":
                    hiddenObjectsInThisGame[40].GetComponent<Collider2D>().enabled = true;
                    break;
                // Coke maps to slot 41, the highest index this level reads, so the array needs at
                // least 42 entries for every case to work.
                case "Coke":
                    hiddenObjectsInThisGame[41].GetComponent<Collider2D>().enabled = true;
                    break;
            }
            

            // The key is fetched again with First() instead of being kept from the switch. The
            // switch only sets a collider's enabled flag, so this is still the key just handled,
            // and removing it lets the next call move on to the following entry.
            hiddenObjectsDictionary.Remove(hiddenObjectsDictionary.First().Key);
        }
        
    }
}
