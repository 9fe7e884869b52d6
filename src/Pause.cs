using UnityEngine;

/// <summary>
/// Toggles pause with Escape and opens the pause, shop and stem panels, all only after "isFirst" is
/// 1.
/// </summary>
public class Pause : MonoBehaviour
{
   #region field
    public bool isPause;
    public GameObject pauseUI;
    public GameObject shopUI;
    public GameObject stemUI;

    #endregion
    // Use this for initialization
    #region start
    void Start()
    {
        
    }
    #endregion
    // Update is called once per frame
    #region update
    void Update()
    {
        //for trigger isFirst
        //kalo isFirst bernilai 1 maka bisa diaktifkan
        //ini buat tutorial game jadi pertama masuk harus cek di stem dlu
        var isFirst = PlayerPrefs.GetInt("isFirst");
        // Until "isFirst" is 1, Escape does nothing and timeScale is never reset here, so stem()
        // and shop() can still freeze time.
        if(isFirst == 1)
        {
            //for testing if you press Esc on keyboard the isPause trigger = true
            if (Input.GetKeyDown(KeyCode.Escape))
            {
                isPause = !isPause; //ini ibaratnya lu make saklar pake true false

                if (isPause)
                {
                    //kalo dia bernilai true maka waktu stop, dan pauseUI active
                    Time.timeScale = 0f;
                    pauseUI.SetActive(true);
                }
            }
            // Whenever not paused, all three panels are hidden every frame, so shop and stem only
            // stay open while isPause is true.
            if (!isPause)
            {
                //kalo dia bernilai false, maka sebaliknya waktu dan pauseUI
                Time.timeScale = 1f;
                pauseUI.SetActive(false);
                shopUI.SetActive(false);
                stemUI.SetActive(false);
            }
        }//ini buat if fist kalo dia = 0, maka waktu terus berjalan
        
    }
    #endregion

   
    #region resume
    //isPause buat false lagi, sehingga gmbran pause ilang dan waktu terus bejalan
    //buat button yg ada di pauseMn.. resume
    public virtual void OnResume()
    {   
            // Only the flag is cleared; the next Update restores timeScale and hides the panels.
            isPause = false;
        
    }
    #endregion
    #region stem
    //isPause buat true lagi lgsg nyalain stem
    //ini buat button yg ada di pause mn...stem
    public virtual void stem()
    {
        isPause = true;
        Time.timeScale = 0f;
        stemUI.SetActive(true);
    }
    #endregion

    #region shop
    //kalo shop sama aja cm buat button yang ada di pausemn....shop
    public virtual void shop()
    {
        isPause = true;
        Time.timeScale = 0f;
        shopUI.SetActive(true);
    }
    #endregion
}
