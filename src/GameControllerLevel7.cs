/*
 * Runs one hidden-object scene. Startup does the base setup and may start an asset check through
 * the object tagged AssetsController. After that, EnableCollider makes hidden objects clickable
 * one at a time. Each call reads the first key of the inherited hiddenObjectsDictionary and maps
 * that name to a fixed slot in the inherited hiddenObjectsInThisGame array. It then turns on that
 * slot's Collider2D and removes the key, so repeated calls walk through the dictionary's
 * enumeration order until it is empty.
 */
using System.Collections.Generic;
using UnityEngine;
using System.Linq;

public class GameControllerLevel7 : GameControllerBaseClass
{
  protected override void Awake()
  {
      // Runs first so the base class finishes its own setup before the asset check below starts.
      base.Awake();
      // The check runs only when the world2GameNumberInLevel entry for world2CurrentLevel equals
      // 1. world2CurrentLevel must therefore be a valid index into that collection. If no object
      // carries the AssetsController tag, the step is skipped rather than dereferencing a null
      // lookup.
      if (GeneralSettings.world2GameNumberInLevel[GeneralSettings.world2CurrentLevel] == 1 && GameObject.FindGameObjectWithTag("AssetsController") != null)
      {
          // The tag is looked up a second time here. CheckAsset runs as a coroutine owned by this
          // component, so Unity stops it if this object is destroyed or deactivated. The arguments
          // false, SCENE and 8 are passed as they stand; the Level8 and Level9 controllers pass 9
          // and 10.
          StartCoroutine(GameObject.FindGameObjectWithTag("AssetsController").GetComponent<AssetsController>().CheckAsset(false, Enums.TypeOfFilesForDownload.SCENE, 8));
      }

    }

    /// <summary>
    /// Enables at most one collider per call. It enables none when the dictionary is empty or its
    /// first key has no case below.
    /// </summary>
    public override void EnableCollider()
    {

        // On an empty dictionary the call does nothing, so calls made after the last object has
        // been consumed change no state.
        if (hiddenObjectsDictionary.Count > 0)
        {

            // Each name is tied to a fixed array slot, so hiddenObjectsInThisGame needs at least
            // 39 elements, each with a Collider2D, ordered exactly like these cases. If the order
            // differs, the wrong object becomes clickable. For example, a first key of "Violin"
            // enables element 3.
            switch (hiddenObjectsDictionary.First().Key)
            {
                case "Dog":
                    hiddenObjectsInThisGame[0].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Clock":
                    hiddenObjectsInThisGame[1].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Decorative Bow":
                    hiddenObjectsInThisGame[2].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Violin":
                    hiddenObjectsInThisGame[3].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Turtle":
                    hiddenObjectsInThisGame[4].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Radio":
                    hiddenObjectsInThisGame[5].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Blender":
                    hiddenObjectsInThisGame[6].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Fish":
                    hiddenObjectsInThisGame[7].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Chef's Hat":
                    hiddenObjectsInThisGame[8].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Cheese":
                    hiddenObjectsInThisGame[9].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Bread":
                    hiddenObjectsInThisGame[10].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Juice":
                    hiddenObjectsInThisGame[11].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Apple":
                    hiddenObjectsInThisGame[12].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Pizza":
                    hiddenObjectsInThisGame[13].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Toothpaste":
                    hiddenObjectsInThisGame[14].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Badminton Racket":
                    hiddenObjectsInThisGame[15].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Sunflower":
                    hiddenObjectsInThisGame[16].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Padlock":
                    hiddenObjectsInThisGame[17].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Bottle":
                    hiddenObjectsInThisGame[18].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Typewriter":
                    hiddenObjectsInThisGame[19].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Mixer":
                    hiddenObjectsInThisGame[20].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Clothes Hanger":
                    hiddenObjectsInThisGame[21].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Candle":
                    hiddenObjectsInThisGame[22].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Traffic Cone":
                    hiddenObjectsInThisGame[23].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Globe":
                    hiddenObjectsInThisGame[24].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Flower Pot":
                    hiddenObjectsInThisGame[25].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Red Bell Pepper":
                    hiddenObjectsInThisGame[26].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Dice":
                    hiddenObjectsInThisGame[27].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Bananas":
                    hiddenObjectsInThisGame[28].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Spilled Drink":
                    hiddenObjectsInThisGame[29].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Microscope":
                    hiddenObjectsInThisGame[30].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Cactus":
                    hiddenObjectsInThisGame[31].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Parrot":
                    hiddenObjectsInThisGame[32].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Butterfly":
                    hiddenObjectsInThisGame[33].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Teddy Bear":
                    hiddenObjectsInThisGame[34].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Hamburger":
                    hiddenObjectsInThisGame[35].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Lollipop":
                    hiddenObjectsInThisGame[36].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Penguin":
                    hiddenObjectsInThisGame[37].GetComponent<Collider2D>().enabled = true;
                    break;
                case "Strawberries":
                    hiddenObjectsInThisGame[38].GetComponent<Collider2D>().enabled = true;
                    break;
                // A name without a case enables nothing, but it still reaches the removal below,
                // so it is dropped instead of blocking later names.
                default:

                    break;
            }

            // First() is evaluated again and returns the same key the switch used, because nothing
            // changed the collection in between. Example: with keys Dog then Clock, the first call
            // enables element 0 and removes Dog, the second enables element 1 and removes Clock,
            // and a third does nothing.
            hiddenObjectsDictionary.Remove(hiddenObjectsDictionary.First().Key);

        }


    }
}
