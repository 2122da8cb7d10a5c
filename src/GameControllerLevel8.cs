/*
 * Controls the hidden-object scene for this level. Awake runs the base setup and may start an
 * asset check; EnableCollider then releases hidden objects one by one. Each EnableCollider call
 * takes the first key from the inherited hiddenObjectsDictionary, looks up its fixed index in the
 * inherited hiddenObjectsInThisGame array, enables that object's Collider2D and deletes the key.
 * The name-to-index table here is separate from the other levels', so a shared name such as
 * "Bananas" or "Clock" points at a different slot in each level.
 */
using System.Collections.Generic;
using UnityEngine;
using System.Linq;

public class GameControllerLevel8 : GameControllerBaseClass
{
    protected override void Awake()
    {
        // The base setup must complete before the asset check is considered.
        base.Awake();
        // Requires world2CurrentLevel to index world2GameNumberInLevel; the check starts only when
        // that entry is 1 and a tagged AssetsController object exists.
        if(GeneralSettings.world2GameNumberInLevel[GeneralSettings.world2CurrentLevel] == 1 && GameObject.FindGameObjectWithTag("AssetsController") != null)
        {
            // Repeats the tag lookup, then starts CheckAsset as a coroutine on this component, so
            // it lives only as long as this object stays active. This level passes 9 with false
            // and SCENE.
            StartCoroutine(GameObject.FindGameObjectWithTag("AssetsController").GetComponent<AssetsController>().CheckAsset(false, Enums.TypeOfFilesForDownload.SCENE, 9));
        }

      }

      /// <summary>
      /// Each call advances the dictionary by exactly one entry when it has any, whether or not a
      /// collider is turned on.
      /// </summary>
      public override void EnableCollider()
      {

          // With nothing left in the dictionary, no collider changes and no key is removed.
          if (hiddenObjectsDictionary.Count > 0)
          {

              // The cases fix indices 0 through 31, so hiddenObjectsInThisGame must have at least
              // 32 elements, each carrying a Collider2D, in this order. For example, a first key
              // of "Gift" enables element 5, and "Bananas" enables element 3.
              switch (hiddenObjectsDictionary.First().Key)
              {
                  case "Record":
                      hiddenObjectsInThisGame[0].GetComponent<Collider2D>().enabled = true;
                      break;
                  case "Guitar":
                      hiddenObjectsInThisGame[1].GetComponent<Collider2D>().enabled = true;
                      break;
                  case "Sun Mirror":
                      hiddenObjectsInThisGame[2].GetComponent<Collider2D>().enabled = true;
                      break;
                  case "Bananas":
                      hiddenObjectsInThisGame[3].GetComponent<Collider2D>().enabled = true;
                      break;
                  case "Gramophone":
                      hiddenObjectsInThisGame[4].GetComponent<Collider2D>().enabled = true;
                      break;
                  case "Gift":
                      hiddenObjectsInThisGame[5].GetComponent<Collider2D>().enabled = true;
                      break;
                  case "Cake":
                      hiddenObjectsInThisGame[6].GetComponent<Collider2D>().enabled = true;
                      break;
                  case "Cat":
                      hiddenObjectsInThisGame[7].GetComponent<Collider2D>().enabled = true;
                      break;
                  case "Bread":
                      hiddenObjectsInThisGame[8].GetComponent<Collider2D>().enabled = true;
                      break;
                  case "Scorpio":
                      hiddenObjectsInThisGame[9].GetComponent<Collider2D>().enabled = true;
                      break;
                  case "Muffin":
                      hiddenObjectsInThisGame[10].GetComponent<Collider2D>().enabled = true;
                      break;
                  case "Candles":
                      hiddenObjectsInThisGame[11].GetComponent<Collider2D>().enabled = true;
                      break;
                  case "Head Statue":
                      hiddenObjectsInThisGame[12].GetComponent<Collider2D>().enabled = true;
                      break;
                  case "Trumpet":
                      hiddenObjectsInThisGame[13].GetComponent<Collider2D>().enabled = true;
                      break;
                  case "Horse":
                      hiddenObjectsInThisGame[14].GetComponent<Collider2D>().enabled = true;
                      break;
                  case "Heel Shoe":
                      hiddenObjectsInThisGame[15].GetComponent<Collider2D>().enabled = true;
                      break;
                  case "Wine Glasses":
                      hiddenObjectsInThisGame[16].GetComponent<Collider2D>().enabled = true;
                      break;
                  case "Pancakes":
                      hiddenObjectsInThisGame[17].GetComponent<Collider2D>().enabled = true;
                      break;
                  case "Knife and Fork":
                      hiddenObjectsInThisGame[18].GetComponent<Collider2D>().enabled = true;
                      break;
                  case "Fish":
                      hiddenObjectsInThisGame[19].GetComponent<Collider2D>().enabled = true;
                      break;
                  case "Bottle":
                      hiddenObjectsInThisGame[20].GetComponent<Collider2D>().enabled = true;
                      break;
                  case "Glasses":
                      hiddenObjectsInThisGame[21].GetComponent<Collider2D>().enabled = true;
                      break;
                  case "Roses":
                      hiddenObjectsInThisGame[22].GetComponent<Collider2D>().enabled = true;
                      break;
                  case "Pineapple":
                      hiddenObjectsInThisGame[23].GetComponent<Collider2D>().enabled = true;
                      break;
                  case "Coconut":
                      hiddenObjectsInThisGame[24].GetComponent<Collider2D>().enabled = true;
                      break;
                  case "Camera":
                      hiddenObjectsInThisGame[25].GetComponent<Collider2D>().enabled = true;
                      break;
                  case "Coffee Cup":
                      hiddenObjectsInThisGame[26].GetComponent<Collider2D>().enabled = true;
                      break;
                  case "Lipstick":
                      hiddenObjectsInThisGame[27].GetComponent<Collider2D>().enabled = true;
                      break;
                  case "Clock":
                      hiddenObjectsInThisGame[28].GetComponent<Collider2D>().enabled = true;
                      break;
                  case "Disco Ball":
                      hiddenObjectsInThisGame[29].GetComponent<Collider2D>().enabled = true;
                      break;
                  case "Eiffel Tower":
                      hiddenObjectsInThisGame[30].GetComponent<Collider2D>().enabled = true;
                      break;
                  case "iPhone":
                      hiddenObjectsInThisGame[31].GetComponent<Collider2D>().enabled = true;
                      break;
                  // Unlisted names fall through with no collider enabled; they are still removed
                  // below.
                  default:

                      break;
              }

              // Uses the same first key as the switch, since the collection is untouched in
              // between. Removing it lets the next call reach the following name; for example,
              // after "Record" is removed, a dictionary whose next key is "Guitar" enables element
              // 1 on the next call.
              hiddenObjectsDictionary.Remove(hiddenObjectsDictionary.First().Key);

          }
          
          
      }
}
