/*
 * M makes the capsule collider fully bouncy for about 3 seconds. Meanwhile the arrow keys set the
 * run animation and facing, with RightArrow taking priority.
 */
using UnityEngine;

public class BouncePlayer : MonoBehaviour
{
    Animator ani;
    float timer;
    int watingtime;

    bool jump;
    CapsuleCollider2D coill;
    void Awake()
    {
        ani = GetComponent<Animator>();



        coill = GetComponent<CapsuleCollider2D>();




    }
    void Start()
    {
        timer = 0;
        watingtime = 3;

    }

    // Update is called once per frame
    void Update()
    {

        // This is tested before the timer grows, so the reset lands on the frame after timer
        // passes 3. Pressing M again during a bounce does not restart the count.
        if (timer > watingtime)
        {
            timer = 0;
            // sharedMaterial is the physics material asset itself, so this change reaches every
            // collider that uses it.
            coill.sharedMaterial.bounciness = 0;
            

            jump = false;
        }
        if (jump == true)
        {
            timer += Time.deltaTime;
        }
        ani.SetBool("Run", false);
        if (Input.GetKey(KeyCode.RightArrow))
        {
            ani.SetBool("Run", true);
            transform.eulerAngles = new Vector3(0, 180, 0);
        }

        else if (Input.GetKey(KeyCode.LeftArrow))
        {
            ani.SetBool("Run", true);
            transform.eulerAngles = new Vector3(0, 0, 0);
        }



        if (Input.GetKeyDown(KeyCode.M))
        {
            coill.sharedMaterial.bounciness = 1;
            jump = true;

        }
    }
}
