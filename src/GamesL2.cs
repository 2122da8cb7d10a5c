/*
 * Serializable holder of seven scene object references, edited together as one Inspector block.
 */
using System;
using UnityEngine;

[System.Serializable]
public class GamesL2
{
	public GameObject game1;
	public GameObject game2;
	public GameObject game3;
	public GameObject game4;
	public GameObject game5;
	public GameObject game6;
	public GameObject	gameTA;
}
