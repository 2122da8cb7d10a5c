/*
 * Fills the end-of-round screen's texts from GeneralSettings when FinishHolderInHighScoreMenu is
 * called, so the round's points and coins must be stored there first; nothing is cached between
 * calls.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The end-of-round screen: the points of the round, the level's total and the coins.
/// </summary>
public class HighScoreMenu : MonoBehaviour
{
	public Text pointsText;
	public Text levelPointsText;
	public Text coinsText;

	public void FinishHolderInHighScoreMenu()
	{
		if (GeneralSettings.currentWorld == 0) {
			pointsText.text = GeneralSettings.pointsSum.ToString();
			levelPointsText.text = GeneralSettings.points[GeneralSettings.currentLevel].ToString();
		} else if (GeneralSettings.currentWorld == 1) {
			pointsText.text = GeneralSettings.world2PointsSum.ToString();
			levelPointsText.text = GeneralSettings.world2Points[GeneralSettings.world2CurrentLevel].ToString();
		} else {
			// Any world other than 0 and 1 lands here and shows pointsSum, which is where AddScore
			// writes for every world except world 1.
			pointsText.text = GeneralSettings.pointsSum.ToString();
			levelPointsText.text = GeneralSettings.world3Points[GeneralSettings.world3CurrentLevel].ToString();
		}
		coinsText.text = GeneralSettings.coins.ToString();
	}
}
