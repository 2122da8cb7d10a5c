/*
 * Groups the level-five controller's inspector references: the high-score and penalty-pause
 * scripts, and each item slot's image, text and animation holder.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class ScriptsL5  {
	public HighScoreMenu highScoreScript;
	public PenaltyPauseMenu penaltyPauseMenuScript;
}

[System.Serializable]
public class ItemsL5  {
    public Image item1;
    public Image item2;
    public Image item3;
    public Image item4;
    public Text item1text;
    public Text item2text;
    public Text item3text;
    public Text item4text;
    public GameObject item1AnimHolder, item2AnimHolder, item3AnimHolder, item4AnimHolder;
}
