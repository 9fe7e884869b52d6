using UnityEngine;

/// <summary>
/// Pays out when a finished client reaches the bill.
/// </summary>
public class GetMoney : MonoBehaviour
{
    #region field
    public bool isShow;
    public GameObject particle;
    public GameObject plusNum; // ini buat spawn angka saat kenak bill
    #endregion
    // Use this for initialization
    #region start
    void Start()
    {
        particle.SetActive(false);
        isShow = false;
    }
    #endregion
    // Update is called once per frame
    #region update
    void Update()
    {
    }
    #endregion
    #region receiver
    //ini fungsi buat dpat money dari bill
    //coba perhatikan perbedaan currentvalue, dan ac
    void Receiver()
    {
        var currentValue = PlayerPrefs.GetInt("money");
        // "ac" picks the payout: 0 gives 3, 1 gives 5, any other value adds nothing though the
        // plus number still spawns.
        var ac = PlayerPrefs.GetInt("ac");

        Instantiate(plusNum, transform.position, transform.rotation);
        if(ac == 0)
        {
            currentValue += 3;
        }
        if(ac == 1)
        {
            currentValue += 5;
        }
        PlayerPrefs.SetInt("money", currentValue);
    }
    #endregion
}
