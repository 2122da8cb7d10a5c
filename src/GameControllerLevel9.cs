/*
 * Sets up this level's hidden-object scene and hands out collider activation one object at a time.
 * Awake chains to the base setup and, under a level condition, starts an asset check through the
 * object tagged AssetsController. EnableCollider removes the first key of the inherited
 * hiddenObjectsDictionary on every call that finds it non-empty. When that name has a case, the
 * call also enables the Collider2D on the matching slot of the inherited hiddenObjectsInThisGame
 * array. Because the slot numbers are written into the switch, the scene's array order and this
 * case list must agree.
 */
using System.Collections.Generic;
using UnityEngine;
using System.Linq;

public class GameControllerLevel9 : GameControllerBaseClass
{
  protected override void Awake()
  {
      // Base initialization runs first, before any asset check is started.
      base.Awake();
      // Skipped unless the world2GameNumberInLevel entry at world2CurrentLevel equals 1 and an
      // AssetsController-tagged object is present. A missing tag therefore leaves the scene
      // without an asset check instead of failing.
      if(GeneralSettings.world2GameNumberInLevel[GeneralSettings.world2CurrentLevel] == 1 && GameObject.FindGameObjectWithTag("AssetsController") != null)
      {
          // The tagged object is found again, its AssetsController component fetched, and
          // CheckAsset started as a coroutine tied to this component's lifetime. The value 10 is
          // passed with false and SCENE as given.
          StartCoroutine(GameObject.FindGameObjectWithTag("AssetsController").GetComponent<AssetsController>().CheckAsset(false, Enums.TypeOfFilesForDownload.SCENE, 10));
      }

    }

    /// <summary>
    /// Enables one object per call in the dictionary's enumeration order. Callers that want every
    /// object clickable must call it once per entry.
    /// </summary>
    public override void EnableCollider()
    {

        // When the dictionary has been emptied by earlier calls, this method leaves everything
        // unchanged.
        if (hiddenObjectsDictionary.Count > 0)
        {

            // Slots 0 through 39 are used here, so hiddenObjectsInThisGame needs at least 40
            // elements, each carrying a Collider2D, arranged in the same order as these names.
            // Example: a first key of "Swimfins" enables element 2, and "Jam Jar" enables element
            // 39, the last slot.
            switch (hiddenObjectsDictionary.First().Key)
            {
                case "Grapes":
                    hiddenObjectsInThisGame[0].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Kitchen Utensils":
                    hiddenObjectsInThisGame[1].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Swimfins":
                    hiddenObjectsInThisGame[2].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Flowers":
                    hiddenObjectsInThisGame[3].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Plunger":
                    hiddenObjectsInThisGame[4].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Jars":
                    hiddenObjectsInThisGame[5].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Blueberry Pie":
                    hiddenObjectsInThisGame[6].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Crane":
                    hiddenObjectsInThisGame[7].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Plates":
                    hiddenObjectsInThisGame[8].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Chopsticks":
                    hiddenObjectsInThisGame[9].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Fan":
                    hiddenObjectsInThisGame[10].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Fortune Cookies":
                    hiddenObjectsInThisGame[11].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Globe":
                    hiddenObjectsInThisGame[12].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Cocktail":
                    hiddenObjectsInThisGame[13].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Shrimp":
                    hiddenObjectsInThisGame[14].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Dragon Fruit":
                    hiddenObjectsInThisGame[15].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Melon":
                    hiddenObjectsInThisGame[16].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Clock":
                    hiddenObjectsInThisGame[17].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Notebook":
                    hiddenObjectsInThisGame[18].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Ship's Wheel":
                    hiddenObjectsInThisGame[19].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Record":
                    hiddenObjectsInThisGame[20].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Chef's Hat":
                    hiddenObjectsInThisGame[21].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Puppy":
                    hiddenObjectsInThisGame[22].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Spice Herbs":
                    hiddenObjectsInThisGame[23].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Cactus":
                    hiddenObjectsInThisGame[24].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Kettle":
                    hiddenObjectsInThisGame[25].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Coffee Cup":
                    hiddenObjectsInThisGame[26].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Origami":
                    hiddenObjectsInThisGame[27].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Fish":
                    hiddenObjectsInThisGame[28].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Ice Cream":
                    hiddenObjectsInThisGame[29].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Bread":
                    hiddenObjectsInThisGame[30].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Sushi":
                    hiddenObjectsInThisGame[31].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Snail":
                    hiddenObjectsInThisGame[32].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Red Bell Pepper":
                    hiddenObjectsInThisGame[33].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Turtle":
                    hiddenObjectsInThisGame[34].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Cherries":
                    hiddenObjectsInThisGame[35].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Parrot":
                    hiddenObjectsInThisGame[36].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Butterfly":
                    hiddenObjectsInThisGame[37].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Lemon":
                    hiddenObjectsInThisGame[38].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Jam Jar":
                    hiddenObjectsInThisGame[39].GetComponent<Collider2D>().enabled = true;
                    break;
                // A key with no matching case turns on no collider but is still consumed by the
                // removal below.
                default:

                    break;
            }

            // Removes the key the switch just used; First() yields it again because nothing
            // modified the dictionary in between. Example: keys Grapes, Kettle give element 0 on
            // the first call, element 25 on the second, and nothing on the third.
            hiddenObjectsDictionary.Remove(hiddenObjectsDictionary.First().Key);

        }
    }
}
