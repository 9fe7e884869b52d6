/*
 * Plays an intro cutscene: after waitTime, the object glides toward toPos. When isJuned is set, it
 * also switches its animator to state 1 and starts end, which fades in the fade sprite and loads
 * the game scene.
 */
using UnityEngine;
using System.Collections;

public class intro : MonoBehaviour
{
	public	Transform	toPos;
	public	bool		isJuned;

	public	float		waitTime;
	public	bool		exec;

	public	SpriteRenderer fade;
	public	bool		isEnd;

	IEnumerator Start ()
	{
		yield return new WaitForSeconds (waitTime);
		exec = true;
	}

	void	Update ()
	{
		if (isJuned)
		{
			Animator anim = GetComponent<Animator> ();

			if (!exec)
			{
				anim.SetInteger ("stat", 0);
			}

			if (exec)
			{
				anim.SetInteger ("stat", 1);

				if (anim.GetInteger ("stat") == 1)
				{
					// Lerp with a small per-frame factor eases the motion, slowing as the object
					// nears toPos without landing exactly on it.
					transform.position = Vector3.Lerp 
					(
						transform.position,
						toPos.position,
						0.4f * Time.deltaTime
					);

					StartCoroutine (end ());
				}
			}
		}

		if (!isJuned)
		{
			if (exec)
			{
				transform.position = Vector3.Lerp 
				(
					transform.position,
					toPos.position,
					0.5f * Time.deltaTime
				);

			}
		}

		if (isEnd)
		{
			Color fadeColor = fade.color;
			// Alpha rises by about 1 per second, so the fade turns opaque roughly one second after
			// isEnd.
			fadeColor.a = fade.color.a + 1 * Time.deltaTime;
			fade.color = fadeColor;
		}
	}

	public	IEnumerator end ()
	{
		yield return new WaitForSeconds (5);
		isEnd = true;
		yield return new WaitForSeconds (1);

		Application.LoadLevel ("game");
	}
}
