/*
 * While saved isFirst is 0, pauses play through Pause and timeScale and shows tutorial page val.
 * lanjut advances the page, page 4 swaps in the end button, and end hides the panel and saves
 * isFirst as 1.
 */
using UnityEngine;
using UnityEngine.UI;

public class introgame : MonoBehaviour
{
	public int				val;
	public	Text		textField;
	public	GameObject	lanjutButton;
	public	GameObject	endButton;
	public	GameObject	intro;
	public	string		text0;
	public	string		text1;
	public	string		text2;
	public	string		text3;
	public	string		text4;

	void	Start ()
	{
	}

	void	Update ()
	{
		int first = PlayerPrefs.GetInt ("isFirst");
		Pause p = GetComponent<Pause> ();

		if (first == 0)
		{
			p.isPause = true;
			Time.timeScale = 0;
			intro.SetActive (true);

			switch (val)
			{
			case 0:
				textField.text = text0;
				break;

			case 1:
				textField.text = text1;
				break;
				
			case 2:
				textField.text = text2;
				break;

			case 3:
				textField.text = text3;
				break;
				
			case 4:
				{
					textField.text = text4;
					lanjutButton.SetActive (false);
					endButton.SetActive (true);
				}
				break;
			}
		}
	}

	public	void lanjut () {
		if (val < 5) val++;
	}

	public	void end () {
		Pause p = GetComponent<Pause> ();
		intro.SetActive (false);
		p.isPause = false;
		// Saving 1 stops Update's pausing branch and makes LoadLevel choose the game scene on
		// later runs.
		PlayerPrefs.SetInt ("isFirst", 1);
	}
}
