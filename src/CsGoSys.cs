/*
 * Runs a timed round. timeDecrease lowers val_time once a second, and soldier clicks call redPlus
 * or bluePlus by SendMessage. Update shows the time and both scores; once time reaches zero it
 * compares the scores, shows the win, lose or draw panel, and freezes time.
 */
using UnityEngine;
using UnityEngine.UI;

public class CsGoSys : MonoBehaviour
{
	#region field

	public int blueScore;
	public int redScore;
	public int val_time;
	public Text txt_blueScore;
	public Text txt_redScore;
	public Text txt_time;
	public GameObject win;
	public GameObject lose;
	public GameObject draw;
	#endregion
	#region start
	public CsGoSys()
	{
		val_time = 60;
	}

	// Use this for initialization
	void Start()
	{
		Time.timeScale = 1f;
        // InvokeRepeating follows scaled time, so setting timeScale to 0 at the end also stops the
        // countdown.
        InvokeRepeating("timeDecrease", 1.0f, 1.0f);
    }

    #endregion
    // Update is called once per frame
    #region update

    void Update()
    {
		txt_time.text = string.Empty+val_time;
		txt_blueScore.text = string.Empty+blueScore;
		txt_redScore.text = string.Empty+redScore;

        if (val_time <= 0)
		{
            // Clamping keeps the label at 0.
            val_time = 0;
			// Exactly one of the three comparisons holds; for example, blue 5 against red 3 calls
			// winf.
			if(blueScore > redScore)
			{
				winf();
			}
			if(blueScore < redScore)
			{
				losef();
			}
			if(blueScore == redScore)
			{
				drawf();
			}
        }
    }
    #endregion
    #region timeDecrease
    public virtual void timeDecrease()
    {
        val_time--;
    }
	#endregion
	#region win
	public virtual void winf()
	{
		Time.timeScale = 0f;
		win.SetActive(true);
	}
	#endregion
	#region lose
	public virtual void losef()
	{
		Time.timeScale = 0f;
		lose.SetActive(true);
	}
	#endregion
	#region draw
	public virtual void drawf()
	{
		Time.timeScale = 0f;
		draw.SetActive(true);
	}

	#endregion
	#region redplus
	public virtual void redPlus()
	{
		redScore++;
	}
	#endregion
	#region blueplus
	public virtual void bluePlus()
	{
		blueScore++;
	}
	#endregion
}
