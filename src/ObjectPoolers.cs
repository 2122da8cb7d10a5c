using UnityEngine;

/// <summary>
/// A pool of markers: the pooler object's children, shown where they are needed and hidden again
/// by the controller.
/// </summary>
public class ObjectPooler : MonoBehaviour
{
	/// <summary>An inactive marker, or null when all are in use.</summary>
	public GameObject GetPooledObject()
	{
		for (int i = 0; i < transform.childCount; i++) {
			if (!transform.GetChild(i).gameObject.activeSelf) {
				return transform.GetChild(i).gameObject;
			}
		}
		return null;
	}
}

/// <summary>Markers tagged "WrongAnswer", shown at a wrong tap.</summary>
public class WrongAnswerObjectPooler : ObjectPooler
{
	public static WrongAnswerObjectPooler instance;

	void Awake()
	{
		instance = this;
	}
}

/// <summary>Markers tagged "Hint", shown on the object a hint points at.</summary>
public class HintObjectPooler : ObjectPooler
{
	public static HintObjectPooler instance;

	void Awake()
	{
		instance = this;
	}
}
