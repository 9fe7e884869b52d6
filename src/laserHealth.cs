using UnityEngine;

/// <summary>
/// Shows Dead once ae drops to zero; Pengutang lowers ae on laser hits.
/// </summary>
public class laserHealth : MonoBehaviour
{
    #region field
    public GameObject Dead;
    public int ae;
    #endregion
    // Use this for initialization
    #region start
    void Start()
    {
        ae = 10;
    }
    #endregion
    // Update is called once per frame
    #region update
    void Update()
    {
        if (ae <= 0)
        {
            // Clamped so repeated hits never take ae below zero.
            ae = 0;
            Dead.SetActive(true);
        }
    }
    #endregion
}
