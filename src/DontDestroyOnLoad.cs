using UnityEngine;

/// <summary>
/// Loads the Menu scene on start.
/// </summary>
public class DontDestroyOnLoad : MonoBehaviour
{

	// Use this for initialization
	void Start ()
	{
		Application.LoadLevel("Menu");
	}
	
}
