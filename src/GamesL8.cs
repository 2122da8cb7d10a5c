/*
 * Serializable holder of seven GameObject references, game1 to game6 plus gameTA.
 */
using System;
using UnityEngine;

[Serializable]
public class GamesL8
{
    public GameObject game1;
    public GameObject game2;
    public GameObject game3;
    public GameObject game4;
    public GameObject game5;
    public GameObject game6;
    public GameObject gameTA;
}
