using System;
using UnityEngine;

/// <summary>
/// A target that rerolls its colour and position every second; red targets that survive score for
/// the red side.
/// </summary>
public class soldier : MonoBehaviour
{
	#region field                                                       
	public bool isRed;
	public float steadyTime;
	public AudioClip bang;

	#endregion
	#region start
	// Use this for initialization
	public soldier()
	{
		steadyTime = 1.0f;
	}
	void Start()
	{
		InvokeRepeating("setRandom", 0, 1);
		// Fires at 0.9 s and then every second, just before each 1 s reroll, so a red target still
		// showing then counts as a red point.
		InvokeRepeating("send", 0.9f, 1);
	}

	#endregion
	// Update is called once per frame
	#region update
	void Update()
	{

		if (isRed)
		{
			steadyTime -= 1 * Time.deltaTime;
			gameObject.GetComponent<SpriteRenderer>().color = Color.red;
		}
		if (!isRed)
		{
            gameObject.GetComponent<SpriteRenderer>().color = Color.blue;
        }

    }
    #endregion
    #region setRandom
    public virtual void setRandom()
    {
        gameObject.SetActive(true);
        steadyTime = 1;
        // Even chance of red.
        isRed = UnityEngine.Random.Range(0, 2) == 0;
        // Integer Range excludes the max: x is -7..6, y is -1..1.
        transform.position = new Vector3(UnityEngine.Random.Range(-7, 7), UnityEngine.Random.Range(-1, 2), transform.position.z);
    }
    #endregion
    #region onmousedown
    void OnMouseDown()
    {
        CsGoSys system = GameObject.Find("Script").GetComponent<CsGoSys>();
        var music = GameObject.Find("Main Camera").GetComponent<AudioSource>();

        // A hidden soldier sends no red point; setRandom shows it again at the next reroll.
        gameObject.SetActive(false);
        music.PlayOneShot(bang);
        // Hitting red scores blue; hitting blue scores red.
        if (isRed)
        {
            system.SendMessage("bluePlus");
        }
        else if (!isRed)
        {
            system.SendMessage("redPlus");
        }
    }
    #endregion
    #region send
    public virtual void send()
    {
        var music = GameObject.Find("Main Camera").GetComponent<AudioSource>();
        var system = GameObject.Find("Script").GetComponent<CsGoSys>();
        if (isRed && gameObject.activeSelf)
        {
            music.PlayOneShot(bang);
            system.SendMessage("redPlus");
        }
    }

    #endregion
}
