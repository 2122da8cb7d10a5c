/*
 * Runs one level's hidden-object sequence and, on the first game of the current world-2 level,
 * starts an asset check. Awake runs the base setup first. Then, when the lookup in GeneralSettings
 * returns 1 and an object tagged AssetsController exists, it starts that controller's CheckAsset
 * coroutine for the SCENE file type with the number 6. EnableCollider then releases hidden objects
 * one per call: it takes the first label in hiddenObjectsDictionary, enables the Collider2D on the
 * matching slot of hiddenObjectsInThisGame and removes the label.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// Follows the same pattern as the other level controllers in this document, with its own
/// label-to-slot table and an Awake override that adds the asset check.
/// </summary>
public class GameControllerLevel5 : GameControllerBaseClass
{
    /// <summary>
    /// Overrides the base Awake, so any base initialisation happens only through the explicit base
    /// call below.
    /// </summary>
    protected override void Awake()
    {
        // Called first so the base setup has run before this level starts anything of its own.
        base.Awake();
        // The current level indexes world2GameNumberInLevel, so it must lie inside that
        // collection's bounds. The check starts only when the stored game number is exactly 1, so
        // any other value skips it.
        if (GeneralSettings.world2GameNumberInLevel[GeneralSettings.world2CurrentLevel] == 1)
        {
            // Without a tagged AssetsController in the scene, the check is skipped silently and
            // Awake still finishes normally.
            if (GameObject.FindGameObjectWithTag("AssetsController") != null)
            {
                // StartCoroutine runs on this component, so the coroutine is tied to this object
                // and stops if the object is destroyed or deactivated. The object is looked up by
                // tag a second time here. The arguments are false, the SCENE type and 6, where
                // Level6 passes 7.
                StartCoroutine(
              GameObject.FindGameObjectWithTag("AssetsController").GetComponent<AssetsController>().CheckAsset(false,
               Enums.TypeOfFilesForDownload.SCENE, 6));
            }
        }
    }

    /// <summary>
    /// Enables at most one collider per call and removes one label whenever any remain; it is a
    /// no-op on an empty dictionary.
    /// </summary>
    public override void EnableCollider()
    {
        // Guards First(), which would throw on an empty dictionary.
        if (hiddenObjectsDictionary.Count > 0)
        {
            // The first key in enumeration order decides the slot; matching is exact and
            // case-sensitive.
            switch (hiddenObjectsDictionary.First().Key)
            {
                // Worked example: a first key of "Balloon" enables slot 0, and "Kiwi" enables slot
                // 10.
                case "Balloon":
                    hiddenObjectsInThisGame[0].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Beach Ball":
                    hiddenObjectsInThisGame[1].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Guitar":
                    hiddenObjectsInThisGame[2].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Milkshake":
                    hiddenObjectsInThisGame[3].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Bananas":
                    hiddenObjectsInThisGame[4].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Coffee Pot":
                    hiddenObjectsInThisGame[5].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Coffee Grinder":
                    hiddenObjectsInThisGame[6].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Axe":
                    hiddenObjectsInThisGame[7].GetComponent<Collider2D>().enabled = true;
                    break;
                // The apostrophe in this label is part of the match, so the dictionary key must
                // contain the same character.
                case "Chef's Hat":
                    hiddenObjectsInThisGame[8].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Bird Cage":
                    hiddenObjectsInThisGame[9].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Kiwi":
                    hiddenObjectsInThisGame[10].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Apple":
                    hiddenObjectsInThisGame[11].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Cookies":
                    hiddenObjectsInThisGame[12].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Coffee Cup":
                    hiddenObjectsInThisGame[13].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Lipstick":
                    hiddenObjectsInThisGame[14].GetComponent<Collider2D>().enabled = true;
                    break;

                // "Butterfly" maps to slot 15 here but to slot 23 in Level4, so slot numbers
                // cannot be copied between level tables.
                case "Butterfly":
                    hiddenObjectsInThisGame[15].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Orange":
                    hiddenObjectsInThisGame[16].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Pineapple":
                    hiddenObjectsInThisGame[17].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Salt And Pepper":
                    hiddenObjectsInThisGame[18].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Lollipop":
                    hiddenObjectsInThisGame[19].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Donut":
                    hiddenObjectsInThisGame[20].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Mushroom":
                    hiddenObjectsInThisGame[21].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Note":
                    hiddenObjectsInThisGame[22].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Security Camera":
                    hiddenObjectsInThisGame[23].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Books":
                    hiddenObjectsInThisGame[24].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Trophy":
                    hiddenObjectsInThisGame[25].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Dolphin":
                    hiddenObjectsInThisGame[26].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Parrot":
                    hiddenObjectsInThisGame[27].GetComponent<Collider2D>().enabled = true;
                    break;
                // Matching is case-sensitive: a key of "IPhone" would not match this label and
                // would enable nothing.
                case "iPhone":
                    hiddenObjectsInThisGame[28].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Gift":
                    hiddenObjectsInThisGame[29].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Piggy Bank":
                    hiddenObjectsInThisGame[30].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Oven Glove":
                    hiddenObjectsInThisGame[31].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Necktie":
                    hiddenObjectsInThisGame[32].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Lamp":
                    hiddenObjectsInThisGame[33].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Spaghetti":
                    hiddenObjectsInThisGame[34].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Spaghetti Spoon":
                    hiddenObjectsInThisGame[35].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Shoe":
                    hiddenObjectsInThisGame[36].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Wine Glass":
                    hiddenObjectsInThisGame[37].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Mascara":
                    hiddenObjectsInThisGame[38].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Santa Hat":
                    hiddenObjectsInThisGame[39].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Rooster":
                    hiddenObjectsInThisGame[40].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Bell":
                    hiddenObjectsInThisGame[41].GetComponent<Collider2D>().enabled = true;
                    break;
                // The top slot is 42, so hiddenObjectsInThisGame must hold at least 43 entries,
                // and each slot reached must carry a Collider2D.
                case "Moon":
                    hiddenObjectsInThisGame[42].GetComponent<Collider2D>().enabled = true;
                    break;
            }
            // Removes the same key the switch read, because the dictionary is unchanged in
            // between. An unmatched label is dropped here too, so it is never retried.
            hiddenObjectsDictionary.Remove(hiddenObjectsDictionary.First().Key);
        }
    }
}
