using UnityEngine;

/// <summary>
/// Shows one menu at a time. The controller fills disabledObjects in its Awake; ShowMenu hides
/// those, and the menu shown before, then shows the one asked for.
/// </summary>
public class MenuManager : MonoBehaviour
{
	public GameObject[] disabledObjects;
	GameObject shownMenu;

	public void DisableObject(GameObject menu)
	{
		menu.SetActive(false);
	}

	public void ShowMenu(GameObject menu)
	{
		for (int i = 0; i < disabledObjects.Length; i++) {
			if (disabledObjects[i] != menu) {
				DisableObject(disabledObjects[i]);
			}
		}
		if (shownMenu != null && shownMenu != menu) {
			DisableObject(shownMenu);
		}
		shownMenu = menu;
		menu.SetActive(true);
	}
}
