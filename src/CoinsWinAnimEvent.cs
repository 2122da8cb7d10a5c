/*
 * Hides the parent GameObject, and with it every child including this one.
 */
using UnityEngine;
using UnityEngine.UI;

public class CoinsWinAnimEvent : MonoBehaviour
{    
    public void DisableCoinsWinGO()
    {
        transform.parent.gameObject.SetActive(false);
    }
}
