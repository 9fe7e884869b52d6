/*
 * Moves a clickable target to a random spot once a second and shows it again. A click hides it,
 * plays a sound through the main camera's audio source, and nudges a shared slider up by 0.05 for
 * red targets or down by 0.05 for the others.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class Bubble:MonoBehaviour
{
    #region field

    public bool isRed;
    public Slider bar;
    public AudioClip sfx;
    #endregion
    #region start
    // Use this for initialization
    void Start()
    {
        // With a delay of 0 and a period of 1, setRandom runs on the first frame and then every
        // second, and its SetActive(true) is what brings a clicked target back.
        InvokeRepeating("setRandom", 0, 1);
    }
    #endregion
    // Update is called once per frame
    #region update
    void Update()
    {

    }
    #endregion
    #region set
    public virtual void setRandom()
    {
        
        transform.position = new Vector3(UnityEngine.Random.Range(-5.8f, 5.85f), UnityEngine.Random.Range(-1.2f, 4.77f), transform.position.z);
        
        gameObject.SetActive(true);
    }
    #endregion
    #region onmousedown
    void OnMouseDown()
    {
        var music = GameObject.Find("Main Camera").GetComponent<AudioSource>();

        gameObject.SetActive(false);
        music.PlayOneShot(sfx);
        if (isRed)
        {
            // A Slider clamps value to its min and max, so repeated hits stop at the ends.
            bar.value = bar.value + 0.05f;
        }
        if (!isRed)
        {
            bar.value = bar.value - 0.05f;
        }
    }
    #endregion


}
