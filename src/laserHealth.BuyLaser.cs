/*
 * Spends 100 saved money to add 100 to ae, then each frame shows the laser and greys its button as
 * MAX while ae is positive, resetting both at zero.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class laserHealth : MonoBehaviour
{
	public float ae;

	public GameObject obj_laser;

	public Button bttn_laser;

	public Image img_laser;

	public Text txt_laser;

	public virtual void Update()
	{
		if (ae <= 0)
		{
			ae = 0;
			Dead.SetActive(true);
		}
		if (ae >= 100)
		{
			obj_laser.SetActive(true);
		}
		// Runs after the clamp above, so ae is exactly 0 here.
		if (ae <= 0)
		{
			obj_laser.SetActive(false);
			bttn_laser.enabled = true;
			img_laser.color = Color.white;
			txt_laser.text = "100K";
		}
		if (ae > 0)
		{
			bttn_laser.enabled = false;
			img_laser.color = Color.gray;
			txt_laser.text = "MAX";
		}
	}

	public virtual void OnBuyLaser()
	{
		int money = PlayerPrefs.GetInt("money");
		if (money >= 100)
		{
			money -= 100;
			PlayerPrefs.SetInt("money", money);
			ae += 100;
		}
	}
}
