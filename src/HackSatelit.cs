/*
 * Runs a satellite-hacking minigame. setStatus rolls randomNum (0–4) every second, and Update
 * turns 3 or 4 into a green light and 0–2 into red. A click on green fills the progress bar by
 * 1/50; a click on red takes one life from Life and removes 1/10. Update also tints the signal
 * sprite by how full the bar is.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class HackSatelit : MonoBehaviour
{
	#region field
	public bool isGreen; 
	public int randomNum; 
	public Image img; 
	public Color green; 
	public Color red; 
	public Image progressBar; 
	public SpriteRenderer signal; 
	public Color weak; 
	public Color medium; 
	public Color strong; 
	public Color veryStrong;
	public AudioClip sfx_green;
	public AudioClip sfx_red;

	#endregion
	#region start
	// Use this for initialization
	void Start()
	{
		Time.timeScale = 1f;
		// The integer Range(1, 2) always returns 1, so the first roll comes after 1 s and repeats
		// every second.
		InvokeRepeating("setStatus", UnityEngine.Random.Range(1, 2), UnityEngine.Random.Range(1, 2));
	}
	#endregion
	// Update is called once per frame
	#region update

	void Update()
	{
		if(randomNum > 2)
		{
			isGreen = true;
			img.color = green;

		}if(randomNum <= 2)
		{
			isGreen = false;
			img.color = red;
		}

		// The bands are: below 0.3 weak, 0.3 to 0.5 medium, 0.5 to 0.8 strong, 0.8 and up very
		// strong; for example, exactly 0.5 is strong.
		if (progressBar.fillAmount < 0.3f)
		{
			signal.color = weak;
		}
		if (progressBar.fillAmount >= 0.3f && progressBar.fillAmount < 0.5f)
		{
			signal.color = medium;
		}
		if (progressBar.fillAmount >= 0.5f && progressBar.fillAmount < 0.8f)
		{
			signal.color = strong;
		}
		if (progressBar.fillAmount >= 0.8f)
		{
			signal.color = veryStrong;
		}
    }
	#endregion
	#region set status
	public virtual void setStatus()
	{
		randomNum = UnityEngine.Random.Range(0, 5);
	}
	#endregion
	#region onclik
	public void OnClick()
	{
		var sys = GameObject.Find("scripts").GetComponent<Life>();
		var music = GetComponent<AudioSource>();
		if (isGreen)
		{
			// fillAmount is clamped to 0–1, so 50 green clicks fill an empty bar.
			progressBar.fillAmount = progressBar.fillAmount + (1.0f / 50.0f);
			music.PlayOneShot(sfx_green);
		}
		if(!isGreen)
		{
			// Life.Update sees life at zero or below and ends the game.
			sys.life -= 1;
			progressBar.fillAmount = progressBar.fillAmount - (1.0f / 10.0f);
			music.PlayOneShot(sfx_red);
		}

	}
	#endregion
}
