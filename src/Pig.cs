/*
 * Switches between normal and angry movement. Holding M sets anger with speed 12 and jump force
 * 18. Once anger has run for more than 7 seconds, it ends and both values go back to 9 and 14. The
 * arrow keys choose the walk or angry-walk animation and the facing.
 */
using UnityEngine;

public class Pig : MonoBehaviour
{
    Animator ani;

    bool Ang;
    float timer;
    int watingtime;
    /// <summary>
    /// Jump force is set on this object's PlayerMove. Speed is set through a static member shared
    /// by every PlayerMove.
    /// </summary>
    PlayerMove pspeed;

    void Awake()
    {
        ani=GetComponent<Animator>();
        pspeed=GetComponent<PlayerMove>();
    }
    // Start is called before the first frame update
    void Start()
    {
        timer = 0;
        watingtime = 7;
    }

    // Update is called once per frame
    void Update()
    {
        // Both walk flags are cleared each frame, so each stays on only while an arrow is held.
        ani.SetBool("Walk", false);
        ani.SetBool("AngWalk", false);

        if (Ang == true)
        {
            timer += Time.deltaTime;
        }

        // If M is still held when this fires, the M block below sets anger, 12 and 18 again in the
        // same frame.
        if (timer > watingtime)
        {
            Ang = false;
            ani.SetBool("Walk", true);
            ani.SetBool("AngWalk", false);
            ani.SetBool("Ang", false);
            timer = 0;
            PlayerMove.speed=9;
            pspeed.jumpForce=14;
        }

        if (Input.GetKey(KeyCode.LeftArrow))
        {
            if (Ang != true)
            {
                transform.eulerAngles = new Vector3(0, 0, 0);
                ani.SetBool("Walk", true);
                // Only the calm LeftArrow branch reapplies 9 and 14. The RightArrow branch changes
                // only the animation and facing.
                PlayerMove.speed=9;
                pspeed.jumpForce=14;
            }

            else
            {
                transform.eulerAngles = new Vector3(0, 0, 0);
                ani.SetBool("AngWalk", true);
            }
        }
        if (Input.GetKey(KeyCode.RightArrow))
        {
            if (Ang != true)
            {
                transform.eulerAngles = new Vector3(0, 180, 0);
                ani.SetBool("Walk", true);
            }
            
            else
            {
                transform.eulerAngles = new Vector3(0, 180, 0);
                ani.SetBool("AngWalk", true);
            }

        }


        // Holding M during anger does not restart the timer. The boosted 12 and 18 go back to 9
        // and 14 when anger ends.
        if (Input.GetKey(KeyCode.M))
        {
            ani.SetBool("Ang", true);
            Ang = true;
            
            PlayerMove.speed=12;
            pspeed.jumpForce=18;
        }

    }
}
