/*
 * Drives one customer through a run, play and leave cycle. It runs with a NavMeshAgent to the
 * object named targetName, sits at lookAt while playingTime counts down, then has targetName
 * switched to "Exit". Touching a "bill" trigger after finishing pays money through GetMoney.
 * Touching "exit" removes the customer. Clicking a customer that is not playing, while the game is
 * not paused, costs 3 from the saved "money" and makes it fall and disappear.
 */
using System;
using System.Collections;
using UnityEngine;

public class Client : MonoBehaviour
{
    #region field
    public Transform target;
    public Transform lookAt;
    public bool isPlay;
    public bool isFinish;
    public bool isDie;
    public float actualPlayingTime;
    public float playingTime;

    public GameObject PC;
    public GameObject minusMinor;

    public String targetName;
    public String lookAtName;
    public String PCName;
	
	#endregion
    // Use this for initialization
    #region start
    void Start()
    {
        playingTime = actualPlayingTime;
    }
    #endregion
    // Update is called once per frame
    #region update

    void Update()
    {
        // Components and targets are looked up by name every frame, so changing targetName to
        // "Exit" redirects the agent on the next frame.
        var anim = GetComponent<Animation>();
        var nav = GetComponent<NavMeshAgent>();
        var thisCollider = GetComponent<BoxCollider>();
        //set path

        target = GameObject.Find(targetName).transform;
        lookAt = GameObject.Find(lookAtName).transform;
        PC = GameObject.Find(PCName);

        //run animation speed
        anim["run"].speed = 2;

        if (!isDie)
        { 
            // While running, the agent is re-enabled and given its destination again each frame.
            if (!isPlay)
            {
                anim.CrossFade("run");
                nav.enabled = true;
                nav.SetDestination(target.position);
            }
            if (isPlay)
            {
                anim.CrossFade("play");
                // With t = 1, Slerp and Lerp return lookAt's rotation and position exactly, so the
                // client snaps into the seat instead of easing there.
                transform.rotation = Quaternion.Slerp(transform.rotation,
                lookAt.rotation, 1);
                transform.position = Vector3.Lerp
                (transform.position, lookAt.position, 1);

                //mematikan agent saat play
                nav.enabled = false;
                // The countdown is in seconds; for example, 4 at 60 fps falls by about 0.0167 a
                // frame and ends after about 4 s.
                playingTime -= 1* Time.deltaTime;
            }
            
            // This is checked outside the play branch too, so if actualPlayingTime starts at zero
            // or below, the client is sent to Exit at once.
            if (playingTime <= 0)
            {
                isPlay = false;
                isFinish = true;
                targetName = "Exit";

            }
        }
       
        //if die
        if(isDie)
        {
            anim.Play("fall");
            thisCollider.enabled = false;
            nav.enabled = false;
            // This runs every frame while isDie holds, so several die coroutines start; the first
            // one to finish destroys the object.
            StartCoroutine(die());

        }


    }
    #endregion
    //ini focus ketika objek di klik kiri mouse
    #region onmousedown
    void OnMouseDown()
    {
        int currentValue = PlayerPrefs.GetInt("money");
        // These four values are raw quaternion components (x, y, z, w), not angles in degrees.
        Quaternion spawnPlus = new Quaternion(45.0f, 0.0f, 0.0f,180.0f);
        Pause pause = GameObject.Find("scripts").GetComponent<Pause>();
        //kalo ngga lagi main
        //ini funsinya utk buat pause
        if (!isPlay && !pause.isPause)
        {
            currentValue -= 3;
            PlayerPrefs.SetInt("money", currentValue);
            Instantiate(minusMinor, transform.position, spawnPlus);
            isDie = true;
        }

    }
    #endregion
    //buat mengetahui apakah dia triger
    #region ontriggerenter
    void OnTriggerEnter(Collider other)
    {
        if(other.tag == "pc")
        {
            // The timer is reset from the previous roll before a new one is made, so the new value
            // only applies at the next PC touch; the integer Range(3, 5) gives 3 or 4.
            playingTime = actualPlayingTime;
            isPlay = true;
            actualPlayingTime = UnityEngine.Random.Range(3, 5);
        }

       

        if(other.tag == "bill" && isFinish)
        {
            // SendMessage reaches every component on the PC object; GetMoney.Receiver there adds 3
            // or 5 depending on the saved "ac".
            PC.GetComponent<GetMoney>().SendMessage("Receiver", SendMessageOptions.DontRequireReceiver);
        }

        if(other.tag == "exit")
        {
            Destroy(gameObject);
        }
    }
    #endregion
    //kalo kita die ngejalanin ini
    #region die
    public IEnumerator die()
    {
        GetComponent<AudioSource>().enabled = true;
        // The 2 s wait lets the fall animation play before the object is removed.
        yield return new WaitForSeconds(2);
        Destroy(gameObject);
    }
    #endregion

}
