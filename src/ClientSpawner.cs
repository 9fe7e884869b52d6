/*
 * Spawns copies of the client prefab on a repeating timer. Each copy appears at this spawner's x
 * and y, with a random z from -7 to -1.
 */
using System;
using UnityEngine;

public class ClientSpawner : MonoBehaviour
{
    #region field
    public GameObject client; //ini buat spawn reference
    public int min, max;

    #endregion
    #region start
    /// <summary>
    /// These are the constructor defaults of 10 and 15; inspector values replace them.
    /// </summary>
    public ClientSpawner()
    {
        min = 10;
        max = 15;
    }

    // Use this for initialization
    void Start()
    {
        // Both times are rolled once: the first spawn comes after 1–4 s, then spawns repeat at a
        // fixed period of min to max-1 seconds (10–14 s by default).
        InvokeRepeating("spawn", UnityEngine.Random.Range(1, 5), UnityEngine.Random.Range(min,max)); //ini buat spawn berulang
    }
    #endregion
    #region spawn
    //buat spawn
    public virtual void spawn()
    {
        // The integer Range excludes 0, so z runs from -7 to -1.
        var z = UnityEngine.Random.Range(-7, 0);
        var position = transform.position;
        position.z = z;
        transform.position = position;
        Instantiate(client, transform.position, transform.rotation);
    }
    #endregion
}
