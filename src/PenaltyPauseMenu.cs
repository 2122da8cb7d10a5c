using UnityEngine;
using UnityEngine.UI;
using System.Collections;

/// <summary>
/// The penalty pause after five quick wrong taps. The controller shows the menu and sends Start
/// again each time; after penaltyTime seconds the controller's ResumeGame resumes play.
/// </summary>
public class PenaltyPauseMenu : MonoBehaviour
{
	public float penaltyTime = 5f;
	public Text penaltyTimeText;
	public GameObject gameController;

	void Start()
	{
		StopAllCoroutines();
		StartCoroutine(Penalty());
	}

	IEnumerator Penalty()
	{
		for (int secondsLeft = (int)penaltyTime; secondsLeft > 0; secondsLeft--) {
			penaltyTimeText.text = secondsLeft.ToString();
			yield return new WaitForSeconds(1f);
		}
		gameController.SendMessage("ResumeGame");
	}
}
