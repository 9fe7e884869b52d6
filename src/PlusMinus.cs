/*
 * Rising label that destroys its object after one second; with isPC set, it shows +3 or +5
 * depending on the saved ac value.
 */
using UnityEngine;
using System.Collections;

public class PlusMinus : MonoBehaviour
{
	public	bool	isPC;	

	IEnumerator Start ()
	{
		yield return new WaitForSeconds
		(1);

		Destroy (gameObject);
	}

	void	Update ()
	{
		TextMesh tm = GetComponent<TextMesh> ();
		int ac = PlayerPrefs.GetInt ("ac");

		if (isPC) {
			if (ac == 0) tm.text = "+3";
			if (ac == 1) tm.text = "+5";
		}

		transform.Translate (Vector3.up * Time.deltaTime);
	}
}
