/*
 * Toggles a guard state and walk animation from keys. Q enters guard. E, or more than 7 seconds
 * spent guarding, leaves it. A or D walk and turn the object, but only while it is not guarding.
 */
using UnityEngine;

public class BackstepController : MonoBehaviour
{
    Animator ani;


    float timer1;
    int watingtime1;


    public bool dardepnce1;
    void Awake()
    {
        ani=GetComponent<Animator>();
    }
    // Start is called before the first frame update
    void Start()
    {
        timer1 = 0;
        watingtime1 = 7;

    }

    // Update is called once per frame
    void Update()
    {
        if(dardepnce1==true)
        {
            timer1 += Time.deltaTime;
        }

        // The int 7 is compared against a float, so the guard ends on the first frame timer1 goes
        // past 7.0. Pressing E when not guarding still zeroes the timer.
        if (timer1 > watingtime1 || Input.GetKeyDown(KeyCode.E))
        {
            
            dardepnce1 =false;
            ani.SetBool("BE", false);
            ani.SetBool("DW", true);
            timer1 = 0;

        }
        
        ani.SetBool("DW", false);
        if (Input.GetKey(KeyCode.A)&&dardepnce1!=true)
        {
            ani.SetBool("DW", true);
            transform.eulerAngles = new Vector3(0, 180, 0);
           
        }

        if (Input.GetKey(KeyCode.D)&&dardepnce1!=true)
        {
            ani.SetBool("DW", true);
            transform.eulerAngles = new Vector3(0, 0, 0);
           
        }

      

        // This check runs after the exit check, so pressing Q and E in the same frame leaves the
        // guard on.
        if(Input.GetKeyDown(KeyCode.Q) )
        {
            ani.SetBool("BE",true);
            dardepnce1 = true;
        }
    }
}
