/*
 * Drives a debtor that runs to "bank", takes money on contact, then heads to "Exit". Clicks give
 * the player 1 money and deal 2 damage. A "laser" trigger deals 10 damage and lowers
 * laserHealth.ae. At zero health it falls and is destroyed after 2 s.
 */
using UnityEngine;
using System.Collections;

public class Pengutang : MonoBehaviour
{
    #region field
    public bool isCome;
    public bool isDie;
    public GameObject minus;
    public GameObject plusMinor;
    public bool isLarge;
    public float health;
    #endregion
    // Use this for initialization
    #region start
    void Start ()
    {
        isCome = true;
	}
    #endregion
    // Update is called once per frame
    #region update
    void Update ()
    {
        // Targets are found by name every frame, and the destination is set again each frame while
        // alive.
        var target = GameObject.Find("bank");
        var exit = GameObject.Find("Exit");
        var nav = GetComponent<NavMeshAgent>();
        var anim = GetComponent<Animation>();
        var thisCollider = GetComponent<BoxCollider>();

        anim["run"].speed = 1;
        if(!isDie)
        {
            anim.Play("run");
            if (isCome)
            {

                nav.SetDestination(target.transform.position);
                
            }
            if(!isCome)
            {
                nav.SetDestination(exit.transform.position);
        
            }

        }

        if(isDie)
        {
            nav.enabled = false;
            anim.Play("fall");
            thisCollider.enabled = false;
            // This starts a new die coroutine every frame while dead; the first one to finish
            // destroys the object.
            StartCoroutine(die());
        }

        // This is checked after the isDie branch, so death effects begin on the following frame.
        if(health <= 0)
        {
            isDie = true;
            
        }
    }
    #endregion

    #region mousedown
    void OnMouseDown()
    {
        int currentValue = PlayerPrefs.GetInt("money");
        // These four values are raw quaternion components, not angles in degrees.
        Quaternion spawnPlus = new Quaternion(45.0f, 0, 0.0f, 180.0f);
        Pause pause = GameObject.Find("scripts").GetComponent<Pause>();
        // For example, a debtor with health 6 falls after three unpaused clicks and pays 3 money.
        if (!pause.isPause)
        {
            currentValue += 1;
            PlayerPrefs.SetInt("money", currentValue);
            Instantiate(plusMinor, transform.position, spawnPlus);
            health -= 2;
        }

    }
    #endregion

    #region trigger
    void OnTriggerEnter(Collider other)
    {

        int currentValue = PlayerPrefs.GetInt("money");
        Quaternion spawnPlus = new Quaternion(45.0f, 0.0f, 0.0f, 180.0f);
        laserHealth laser = GameObject.Find("scripts").GetComponent<laserHealth>();

        if(!isLarge)
        { 
            // Every entry into a bank trigger charges again; isCome set to false turns the debtor
            // toward Exit.
            if (other.tag == "bank")
            {
                currentValue -= 5;
                PlayerPrefs.SetInt("money", currentValue);
                Instantiate(minus, transform.position, spawnPlus);
                isCome = false;
            }

            if (other.tag == "laser")
            {
                // A laser hit costs 10 ae from a small debtor and 5 from a large one; both lose 10
                // health.
                laser.ae -= 10;
                health -= 10;
            }
        }

        if (isLarge)
        {
            if (other.tag == "bank")
            {
                currentValue -= 100;
                PlayerPrefs.SetInt("money", currentValue);
                Instantiate(minus, transform.position, spawnPlus);
                isCome = false;
            }

            if (other.tag == "laser")
            {
                laser.ae -= 5;
                health -= 10;
            }
        }
    }
    #endregion

    #region die
    public IEnumerator die()
    {
        // The 2 s wait lets the fall animation show before removal.
        GetComponent<AudioSource>().enabled = true;
        yield return new WaitForSeconds(2);
        Destroy(gameObject);
    }
    #endregion
}
