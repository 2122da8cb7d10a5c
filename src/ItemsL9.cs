/*
 * Holds four parallel slots, each an image, a text label and an animation holder, matched by the
 * number in their names.
 */
using UnityEngine;
using System;
using UnityEngine.UI;

[System.Serializable]
public class ItemsL9 {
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
