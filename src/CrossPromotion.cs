/*
 * Shows a promotion panel for one randomly chosen game, or hides it. Start begins a connectivity
 * probe, and its result decides what Begin does. When online, Begin downloads the promo XML,
 * falling back to the copy under Resources on error. When offline, it hides the promo objects at
 * once. ParseXmlElements picks a random entry, downloads its icon and waits up to totalTime
 * seconds. On success it fills the image, package name and localized title, and otherwise it hides
 * the objects. Both outcomes play the same animator state from its start, and OpenLink later uses
 * the package name stored on success.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using System.Xml.Linq;
using System.Linq;
using System.Collections;

public class CrossPromotion : MonoBehaviour
{
    public RawImage appImage;
    public Text appNameText;

    public GameObject[] crossPromoObjects;
    public Animator crossPromoAnimator;

    string url; 
    string xmlText;
    TextAsset xmlAsset;

    bool internetOn;

    string packageName;

    /// <summary>
    /// Hash of the animator state path, computed once in Start and replayed by every outcome below.
    /// </summary>
    int crossPromoStateHash;

    // Index of the promoted game in the list.
    int randomNum;

    WWW www;

    /// <summary>
    /// Seconds spent waiting for the icon, accumulated per frame in ParseXmlElements and compared
    /// with totalTime.
    /// </summary>
    float elapsedTime;
    float totalTime;

    private void Start()
    {
        elapsedTime = 0f;
        totalTime = 5f;

        crossPromoStateHash = Animator.StringToHash("Base Layer.CrosPromotion");        
        StartCoroutine(CheckInternetConnection(www));
    }

    IEnumerator CheckInternetConnection(WWW www)
    {       
        url = "https://www.google.com/";
        www = new WWW(url);
        yield return www;
        // Any non-empty error counts as offline; the probe only checks that the request completed
        // without an error.
        if (!string.IsNullOrEmpty(www.error))
        {
            internetOn = false;
        }
        else
        {
            internetOn = true;
        }

        // Begin starts only after the probe finishes, so internetOn is already set when it is
        // read.
        StartCoroutine(Begin(www));
    }

    IEnumerator Begin(WWW www)
    {
        if (internetOn)
        {
            url = "http://promo.example/content/LiveWallpapersAndBackgrounds/cross_promotion_hidden_objects.xml";            
            www = new WWW(url);

            while (!www.isDone)
            {
                yield return null;
            }

            yield return www;

            // A null error means the remote XML is used; otherwise the bundled copy under
            // Resources replaces it, so parsing still gets text.
            if (www.error == null)
            {
                print("www.error == null");
                xmlText = www.text;
            }
            else
            {
                print("www.error != null; " + www.error);
                xmlAsset = (TextAsset)Resources.Load("XML/CrossPromotion/cross_promotion_hidden_objects");
                xmlText = xmlAsset.text;

            }
            StartCoroutine(ParseXmlElements());
        }
        else
        {
            print("!internetOn");
            for (int i = 0; i < crossPromoObjects.Length; i++)
            {
                if (crossPromoObjects[i].activeSelf)
                {
                    crossPromoObjects[i].SetActive(false);
                }
            }
            // Layer -1 plays the state on the first layer that has it, and time 0 restarts it from
            // the beginning.
            crossPromoAnimator.Play(crossPromoStateHash, -1, 0.0f);
        }
    }

    IEnumerator ParseXmlElements()
    {
        // Each direct child of the root is one game entry, read for its gameIconLink and
        // packageName attributes and its gameTitle element.
        XElement xmlNov = XElement.Parse(xmlText);
        IEnumerable<XElement> xmls = xmlNov.Elements();

        // Integer Range excludes the max, so with 4 entries randomNum is 0 to 3.
        randomNum = Random.Range(0, xmls.Count());
        

        WWW newWww = new WWW(xmls.ElementAt(randomNum).Attribute("gameIconLink").Value);

        // With totalTime 5 at 60 frames per second, this gives about 300 checks before timing out.
        while (elapsedTime < totalTime)
        {
            elapsedTime += Time.deltaTime;

            // Checks once a frame, so the five-second limit can end the wait.
            yield return null;
            if (newWww.isDone)
            {
                // A failed download ends the wait; the panel is hidden below.
                if (!string.IsNullOrEmpty(newWww.error)) break;
                appImage.texture = newWww.texture;
                // Stored only here, on success, for OpenLink to use.
                packageName = xmls.ElementAt(randomNum).Attribute("packageName").Value;
                SetAppNameText(xmls);
                crossPromoAnimator.Play(crossPromoStateHash, -1, 0.0f);
                Debug.Log("Ukupno ima " + xmls.Count() + " xml elemenata u crooss promo");
                break;
            }
        }

        // If the icon did not arrive in time or failed, the panel is hidden in the same way as the
        // offline case.
        if (!newWww.isDone || !string.IsNullOrEmpty(newWww.error))
        {
            Debug.LogError("!newWww.isDone: " + newWww.isDone);
            for (int i = 0; i < crossPromoObjects.Length; i++)
            {
                if (crossPromoObjects[i].activeSelf)
                {
                    crossPromoObjects[i].SetActive(false);
                }
            }
            crossPromoAnimator.Play(crossPromoStateHash, -1, 0.0f);
        }

    }

    /// <summary>
    /// Picks the gameTitle attribute matching LanguageManager.choosenLanguage, and any unlisted
    /// code falls back to the eng attribute. randomNum must already be set.
    /// </summary>
    void SetAppNameText(IEnumerable<XElement> xmls)
    {
        switch (LanguageManager.choosenLanguage)
        {
            case "_eng":
               appNameText.text = xmls.ElementAt(randomNum).Element("gameTitle").Attribute("eng").Value;
                break;
            case "_ger":
                appNameText.text = xmls.ElementAt(randomNum).Element("gameTitle").Attribute("ger").Value;
                break;
            case "_fra":
                appNameText.text = xmls.ElementAt(randomNum).Element("gameTitle").Attribute("fra").Value;
                break;
            case "_ita":
                appNameText.text = xmls.ElementAt(randomNum).Element("gameTitle").Attribute("ita").Value;
                break;
            case "_esp":
                appNameText.text = xmls.ElementAt(randomNum).Element("gameTitle").Attribute("esp").Value;
                break;
            case "_por":
                appNameText.text = xmls.ElementAt(randomNum).Element("gameTitle").Attribute("por").Value;
                break;
            case "_tur":
                appNameText.text = xmls.ElementAt(randomNum).Element("gameTitle").Attribute("tur").Value;
                break;
            case "_srb":
                appNameText.text = xmls.ElementAt(randomNum).Element("gameTitle").Attribute("srb").Value;
                break;
            case "_rus":
                appNameText.text = xmls.ElementAt(randomNum).Element("gameTitle").Attribute("rus").Value;
                break;
            case "_pol":
                appNameText.text = xmls.ElementAt(randomNum).Element("gameTitle").Attribute("pol").Value;
                break;
            default:
                appNameText.text = xmls.ElementAt(randomNum).Element("gameTitle").Attribute("eng").Value;
                break;
        }
    }

    public void OpenLink()
    {       
        Debug.LogError("market://details?id=: " + packageName);
        // If the icon never loaded, packageName is still null and the URL ends with the bare id=
        // prefix.
        Application.OpenURL("market://details?id=" + packageName);
    }
}
