using UnityEngine;
using UnityEngine.UI;
//pengaturan ui toko, spec, library
public class Staim : MonoBehaviour 
{

    #region field

    /// <summary>
    /// 0 shows the store tab, 1 shows the tour tab; other values leave the tabs as they were.
    /// </summary>
    public int val_tab;
    public Color color_active;
    public Color color_inactive;
    public Text txt_store;
    public Text txt_tour;
    public GameObject obj_store;
    public GameObject obj_tour;
    public Button bttn_dota;
    public Button bttn_cs;
    public Image img_dota;
    public Image img_cs;
    public int min_dotaProc;
    public int min_dotaVGA;
    public int min_dotaRAM;
    public int min_csProc;
    public int min_csVGA;
    public int min_csRAM;
    public int price_dota;
    public int price_cs;
    public Text txt_dota;
    public Text txt_cs;
    public GameObject obj_detaLib;
    public GameObject obj_csLib;
    public Button bttn_dotaLib;
    public Button bttn_csLib;
    public Image img_dotaLib;
    public Image img_csLib;


    #endregion
    #region start
    // Use this for initialization
    void Start ()
    {
	
	}
    #endregion
    // Update is called once per frame
    #region update
    void Update ()
    {
        //get val dr pref
        var proc = PlayerPrefs.GetInt("proc");
        var vga = PlayerPrefs.GetInt("vga");
        var ram = PlayerPrefs.GetInt("ram");
        var uang = PlayerPrefs.GetInt("money");
        var dota = PlayerPrefs.GetInt("dota");
        var cs = PlayerPrefs.GetInt("cs");

        //active inactive tab kiri
        if(val_tab == 0)
        {
            txt_store.color = color_active;
            txt_tour.color = color_inactive;
            obj_tour.SetActive(false);
            obj_store.SetActive(true);
        }
        if(val_tab == 1)
        {
            txt_store.color = color_inactive;
            txt_tour.color = color_active;
            obj_tour.SetActive(true);
            obj_store.SetActive(false);
        }

        //buat seting interactible tombol beli dota
        if (proc >= min_dotaProc && vga >= min_dotaVGA && ram >= min_dotaRAM && uang >= price_dota)
        {
            bttn_dota.enabled = true;
            img_dota.color = Color.white;
        }
        else
        {
            bttn_dota.enabled = false;
            img_dota.color = Color.gray;
        }
        //buat seting interactible tombol beli cs

        if(proc >= min_csProc && vga >= min_csVGA && ram >= min_csRAM && uang >= price_cs)
        {
            bttn_cs.enabled = true;
            img_cs.color = Color.white;
        }
        else
        {
            bttn_cs.enabled = false;
            img_cs.color = Color.gray;
        }

        //cek punya game dota
        if(dota == 1)
        {
            //ganti text button
            txt_dota.text = "BOUGHT";
            //matikan button
            bttn_dota.enabled = false;
            //ganti warna gambar
            img_dota.color = Color.gray;
            //nyalain gambar di shop
            obj_detaLib.SetActive(true);

        }
        //cek punya game cs
        if (cs == 1)
        {
            //ganti text button
            txt_cs.text = "BOUGHT";
            //matikan button
            bttn_cs.enabled = false;
            //ganti warna gambar
            img_cs.color = Color.gray;
            //nyalain gambar di shop
            obj_csLib.SetActive(true);

        }

        //m iseng
        if(uang < 1000)
        {
            // Fixed thresholds, 1000 for dota and 1500 for cs, separate from price_dota and
            // price_cs.
            bttn_dotaLib.enabled = false;
            img_dotaLib.color = Color.gray;
        }
        if(uang >= 1000)
        {
            bttn_dotaLib.enabled = true;
            img_dotaLib.color = Color.white;
        }
        if (uang < 1500)
        {
            bttn_csLib.enabled = false;
            img_csLib.color = Color.gray;
        }
        if (uang >= 1500)
        {
            bttn_csLib.enabled = true;
            img_csLib.color = Color.white;
        }

    }
    #endregion

    #region settab
    /// <summary>
    /// Called from the tab buttons; Update applies the tab every frame.
    /// </summary>
    public virtual void setTab(int val)
    {
        //seting active inactive tab
        val_tab = val;
    }
    #endregion
    #region buygame
    /// <summary>
    /// 0 buys dota, 1 buys cs; Update greys the buy buttons while hardware or money falls short.
    /// </summary>
    public virtual void buyGame(int val)
    {
        //for tracking the val of money in preference
        var money = PlayerPrefs.GetInt("money");

        //val 0 mean buy dota
        if (val == 0)
        {
            money -= price_dota;
            //ubah value dota dari 0 menjadi 1
            PlayerPrefs.SetInt("dota", 1);
            PlayerPrefs.SetInt("money", money);
            
        }
        //val 1 mean buy cs
        if (val == 1)
        {
            money -= price_cs;
            //ubah value cs dari 0 menjadi 1
            PlayerPrefs.SetInt("cs", 1);
            PlayerPrefs.SetInt("money", money);
        }
    }
    #endregion

}
