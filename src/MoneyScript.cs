using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows the saved money with a "K" suffix every frame.
/// </summary>
public class MoneyScript : MonoBehaviour
{
    #region field

    public Text money_text; // ini buat label
    #endregion
    // Use this for initialization
    #region start
    void Start()
    {

    }
    #endregion
    // Update is called once per frame
    #region update

    void Update()
    {
        var money = PlayerPrefs.GetInt("money");// ini buat master int tanpa destroy

        money_text.text = money + "K"; // ini buat masukin ke label

    }
    #endregion
}
