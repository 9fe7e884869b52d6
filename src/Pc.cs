using UnityEngine;

/// <summary>
/// Holds two flags for a PC.
/// </summary>
public class Pc : MonoBehaviour
{

    public bool pc1, pc2;

	// Use this for initialization
	void Start ()
    {
	
	}

    // Update is called once per frame
    void Update ()
    {
	
	}
}
