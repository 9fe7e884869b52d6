/*
 * Adds value to, or subtracts it from, the saved "money", then loads the named scene.
 */
using System;
using UnityEngine;

public class LoadLevelRewarded : MonoBehaviour
{
    #region field

    public String level;
    public bool isMinus;
    public int value;
    #endregion
    #region load
    public virtual void OnLoad()
    {
        int currentValue = PlayerPrefs.GetInt("money");
        if (isMinus)
        {
            currentValue -= value;
            PlayerPrefs.SetInt("money", currentValue);
        }

        if (!isMinus)
        {
            currentValue += value;
            PlayerPrefs.SetInt("money", currentValue);
        }
        // Money is saved before loading, so the new scene reads the updated amount.
        Application.LoadLevel(level);

    }
    #endregion
}
