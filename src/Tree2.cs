/*
 * E arms shooting for about 8 seconds. While armed, holding Q spawns Bullet at pos with this
 * object's rotation, at most once per cooltime. A and D set the walk animation and facing, with A
 * taking priority.
 */
using UnityEngine;

public class Tree2 : MonoBehaviour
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

        // The timer is checked before it grows. If E is still held at expiry, the later E check
        // re-arms shooting in the same frame.
        if (timer > watingtime)
        {
            timer = 0;
            Sut = false;
        }
        if(Sut==true)
        {
            timer += Time.deltaTime;
        }
        if (Input.GetKey(KeyCode.A))
        {
            ani.SetBool("walkk", true);
            transform.eulerAngles = new Vector3(0, 180, 0);
        }

        else if (Input.GetKey(KeyCode.D))
        {
            ani.SetBool("walkk", true);
            transform.eulerAngles = new Vector3(0, 0, 0);
        }
        // The cooldown restarts every time it runs out while armed, even without Q. With cooltime
        // 1, a Q press just after a restart fires up to 1 second later.
        if (curtime <= 0&&Sut==true)
        {
            if (Input.GetKey(KeyCode.Q))
            {
                ani.SetBool("Attack", true);
                
                Instantiate(Bullet, pos.position, transform.rotation);

            }
            curtime = cooltime;

        }

        if(Input.GetKey(KeyCode.E))
        {
            Sut=true;

        }

        // The cooldown also counts down while unarmed, so the first armed frame can fire
        // immediately.
        curtime -= Time.deltaTime;
    }
}
