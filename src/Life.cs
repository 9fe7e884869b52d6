/*
 * Shows the remaining lives and freezes time with the game-over panel once life reaches zero. It
 * shows the win panel when the progress bar is full, and hides the tutorial after 5 seconds.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class Life : MonoBehaviour
{
    #region field
    public int life;
    public Text text_value;
    public bool isDie;
    public bool isWin;
    public GameObject gameOver;
    public GameObject win;
    public Image progressBar;
    public GameObject tutor;
    #endregion
    #region start
    // Use this for initialization
    IEnumerator Start()
    {
        // Start runs as a coroutine; WaitForSeconds uses scaled time, so a freeze delays the
        // tutorial hiding.
        yield return new WaitForSeconds(5);
        tutor.SetActive(false);
    }
    #endregion
    // Update is called once per frame
    #region update
    void Update()
    {
        text_value.text = string.Empty + life;
        if(life <= 0)
        {
            isDie = true;
        }
        if(isDie)
        {
			tutor.SetActive (false);
            gameOver.SetActive(true);
            Time.timeScale = 0.0f;
        }
        // HackSatelit's clicks fill this bar, and a full bar shows the win panel.
        if (progressBar.fillAmount >= 1)
        {
            win.SetActive(true);
            Time.timeScale = 1.0f;
        }
    }
    #endregion

} 
