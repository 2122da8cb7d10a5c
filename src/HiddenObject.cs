using UnityEngine;

/// <summary>
/// On each object to find: hiddenObjectName is the key the controller's EnableCollider switches
/// on, translatedWord the text shown in the list.
/// </summary>
public class HiddenObject : MonoBehaviour
{
	public string hiddenObjectName;
	public string translatedWord;
}
