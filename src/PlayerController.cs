/*
 * Moves the object by the horizontal input axis, turns it toward the direction of movement and
 * toggles the run animation.
 */
using UnityEngine;
using UnityEngine.UI;

public class PlayerController : MonoBehaviour
{
    public Animator animator;

    RuntimeAnimatorController controller;


    public float walk_speed;

    // Start is called before the first frame update
    void Start()
    {
        animator = GetComponent<Animator>();
    }

    // Update is called once per frame
    void Update()
    {

        float x_move = Input.GetAxis("Horizontal");

        // Abs keeps the move along local +x. The 180 degree turn below points that axis left, so
        // negative input still moves left. The move uses the facing set in the previous frame.
        transform.Translate(new Vector3(Mathf.Abs(x_move) * walk_speed * Time.deltaTime, 0, 0));


        if (x_move > 0)
        {
            transform.eulerAngles = new Vector3(0, 0, 0);
            animator.SetBool("run", true);

        }
        else if (x_move < 0)
        {
            transform.eulerAngles = new Vector3(0, 180, 0);
            animator.SetBool("run", true);
        }

        else
        {
            animator.SetBool("run", false);

        }
    }
}
