/*
 * Runs a tax meter saved as "pajak". It rises at increaseSpeed per second until it reaches 0.99,
 * then charges 20 money and falls at 1 per second. Below 0.01 it rises again.
 */
using UnityEngine;
using UnityEngine.UI;
public class Pajak : MonoBehaviour
{
	
	#region field
	public Image pajakBar;
	public float increaseSpeed;
	public bool isIncrease;

	#endregion
	#region start
	// Use this for initialization
	void Start()
	{
		isIncrease = true;
	}
	#endregion
	// Update is called once per frame
	#region update
	void Update()
	{

		float pajakValue = PlayerPrefs.GetFloat("pajak");
		int currentValue = PlayerPrefs.GetInt("money");

		pajakBar.fillAmount = pajakValue;


		if (pajakValue <= 0.01f)
		{
			isIncrease = true;     
		}
		// The falling phase moves the value under 0.99 on the next frame, so normally one charge
		// lands per cycle.
		if (pajakValue >= 0.99f)
		{
			currentValue -= 20;
			PlayerPrefs.SetInt("money", currentValue);
			isIncrease = false;
		}

		if(isIncrease)
		{
			pajakValue += increaseSpeed * Time.deltaTime;
		}
		if(!isIncrease)
		{
			pajakValue -= 1 * Time.deltaTime;
		}

		// Saving every frame keeps the meter's position between scenes.
		PlayerPrefs.SetFloat("pajak", pajakValue);
	}
	#endregion
}
