/*
 * Serializable holder of seven scene object references: six numbered games plus one named gameTA.
 */
using UnityEngine;
using System;
using UnityEngine.UI;

[System.Serializable]
public class GamesL9 {
	public GameObject game1;
	public GameObject game2;
	public GameObject game3;
	public GameObject game4;
	public GameObject game5;
	public GameObject game6;
	public GameObject gameTA;
}
