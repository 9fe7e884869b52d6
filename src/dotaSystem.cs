/*
 * Runs a bar-keeping minigame where a slider drains over time and Bubble clicks move it. At 0 the
 * game-over panel appears, and at 1 the win panel; both freeze time.
 */
using UnityEngine;
using UnityEngine.UI;

public class dotaSystem : MonoBehaviour
{
	#region field

	public Slider bar;
	public GameObject obj_win;
	public GameObject obj_go;
	#endregion
	#region start
	// Use this for initialization
	void Start()
	{
		Time.timeScale = 1f;
	}
	#endregion

	// Update is called once per frame
	#region update
	void Update()
	{
		// The check happens before the drain, so the end is noticed one frame after the bar hits
		// its limit.
		if (bar.value <= 0)
		{
			gameOver();           
        }
		if(bar.value >= 1)
		{
			win();
		}        
		// The bar drains at 0.1 per second, so a full bar empties in 10 s; the drain stops once
		// timeScale is 0.
		bar.value -= 1.0f / 10.0f*Time.deltaTime;
    }
	
	#endregion

	#region win
	public virtual void win()
	{
		Time.timeScale = 0f;
		obj_win.SetActive(true);

	}
	#endregion
	#region gameover
	public virtual void gameOver()
	{ 
		Time.timeScale = 0f;
		obj_go.SetActive(true);
	}
	#endregion
}
