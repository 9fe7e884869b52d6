/*
 * After delay seconds, loads the "intro" scene when saved isFirst is 0 and "game" when it is 1;
 * other values load nothing.
 */
using UnityEngine;
using System.Collections;

public class LoadLevel : MonoBehaviour
{
	public	float	delay;
	public	bool	isReady;

	IEnumerator Start ()
	{
		yield return new WaitForSeconds (delay);
		isReady = true;
	}

	void Update ()
	{
		// An unset key reads as 0, which sends a first run to the intro.
		int first = PlayerPrefs.GetInt ("isFirst");

		if (isReady) {if (first == 0) LoadIntro ();}
		if (isReady) {if (first == 1) LoadGame ();}
	}

	public void	LoadIntro () {
		Application.LoadLevel ("intro");
	}

	public void	LoadGame () {
		Application.LoadLevel ("game");
	}
}
