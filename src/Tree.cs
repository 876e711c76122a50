/*
 * N arms shooting for about 8 seconds. While armed, holding M spawns Bullet at pos with the tree's
 * rotation, at most once per cooltime. RightArrow and LeftArrow set the walk animation and facing.
 */
using UnityEngine;

public class Tree : MonoBehaviour
{

    public GameObject Bullet;

    Animator ani;

    public Transform pos;
    public float cooltime;
    float timer;
    int watingtime;
    float curtime;

    bool Sut;

    void Awake()
    {
        ani = GetComponent<Animator>();

    }
    // Start is called before the first frame update
    void Start()
    {
        timer = 0;
        watingtime = 8;
    }

    // Update is called once per frame
    void Update()
    {
        ani.SetBool("Attack", false);
        ani.SetBool("walkk", false);

        // This is checked before the timer grows. Holding N past expiry re-arms in the same frame,
        // because the N check runs later.
        if (timer > watingtime)
        {
            timer = 0;
            Sut = false;
        }
        if(Sut==true)
        {
            timer += Time.deltaTime;
        }
        if (Input.GetKey(KeyCode.RightArrow))
        {
            ani.SetBool("walkk", true);
            transform.eulerAngles = new Vector3(0, 180, 0);
        }

        else if (Input.GetKey(KeyCode.LeftArrow))
        {
            ani.SetBool("walkk", true);
            transform.eulerAngles = new Vector3(0, 0, 0);
        }
        // curtime restarts at cooltime whenever it runs out while armed, whether or not M is held.
        // With cooltime 0.5, M pressed just after a restart waits up to 0.5 seconds to fire.
        if (curtime <= 0&&Sut==true)
        {
            if (Input.GetKey(KeyCode.M))
            {
                ani.SetBool("Attack", true);
                
                Instantiate(Bullet, pos.position, transform.rotation);

            }
            curtime = cooltime;

        }

        if(Input.GetKey(KeyCode.N))
        {
            Sut=true;

        }

        // curtime also keeps falling while unarmed, so the first armed frame can fire at once.
        curtime -= Time.deltaTime;
    }
}
