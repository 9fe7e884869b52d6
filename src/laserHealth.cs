/*
 * Sets laserHealth's ae to 10 at start; laser hits on Pengutang lower it.
 */
using UnityEngine;

public partial class laserHealth : MonoBehaviour
{
    #region field
    public GameObject Dead;
    #endregion
    // Use this for initialization
    #region start
    void Start()
    {
        ae = 10;
    }
    #endregion
}
