/*
 * Serializable holder of four parallel slots, where each item number pairs an Image, a Text and an
 * AnimHolder GameObject.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class ItemsL8
{
    public Image item1;
    public Image item2;
    public Image item3;
    public Image item4;

    public Text item1text;
    public Text item2text;
    public Text item3text;
    public Text item4text;

    public GameObject item1AnimHolder;
    public GameObject item2AnimHolder;
    public GameObject item3AnimHolder;
    public GameObject item4AnimHolder;
}
