/*
 * Uses the same guard scheme on other keys. M starts the "Behind" guard. N, or more than 7 seconds
 * of guarding, ends it. The arrow keys walk and turn the object only while it is unguarded.
 */
using UnityEngine;

public class BehindGuard : MonoBehaviour
{
    Animator ani;


    float timer1;
    int watingtime1;


    public bool dardepnce;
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
        if(dardepnce==true)
        {
            timer1 += Time.deltaTime;
        }

        if (timer1 > watingtime1 || Input.GetKeyDown(KeyCode.N))
        {
            
            dardepnce =false;
            ani.SetBool("Behind", false);
            ani.SetBool("darWalk", true);
            timer1 = 0;

        }
        
        // Walking is cleared every frame and set again only while an arrow is held. If both arrows
        // are held, LeftArrow runs last, so its facing of 0 wins.
        ani.SetBool("darWalk", false);
        if (Input.GetKey(KeyCode.RightArrow) &&dardepnce!=true)
        {
            ani.SetBool("darWalk", true);
            transform.eulerAngles = new Vector3(0, 180, 0);
           
        }

        if (Input.GetKey(KeyCode.LeftArrow) && dardepnce != true)
        {
            ani.SetBool("darWalk", true);
            transform.eulerAngles = new Vector3(0, 0, 0);
           
        }

      

        // This runs after the exit check, so pressing M and N together ends the frame guarded.
        if(Input.GetKeyDown(KeyCode.M) )
        {
            ani.SetBool("Behind",true);
            dardepnce = true;
        }
    }
}
