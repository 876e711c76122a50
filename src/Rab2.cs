using UnityEngine;

public class Rab2 : MonoBehaviour
{
    Animator ani;
    private float timer;
    private int watingtime;
    bool jump;
    CapsuleCollider2D coill;

    private void Awake()
    {
        ani = GetComponent<Animator>();
        coill = GetComponent<CapsuleCollider2D>();
        
    }
    private void Start()
    {
        timer = 0;
        watingtime = 3;
    }
    // Update is called once per frame
    void Update()
    {
        // After 3 seconds of Q bounce, bounciness goes back to 0.
        if (timer>watingtime) //타이머 3초가 넘었을때 위에 bounce 등으로 올라가 있던거 다시 내려옴
        {
            timer = 0f;
            // sharedMaterial is a shared asset, so this changes every collider using it, in the
            // editor too.
            coill.sharedMaterial.bounciness = 0;
            jump = false;
        }

         if(jump) //jump 가 켜있으면 타이머가 계속됌
        {
            timer += Time.deltaTime;
        }

        ani.SetBool("Run", false);
        if (Input.GetKey(KeyCode.A))
        {
            ani.SetBool("Run", true);
            transform.eulerAngles = new Vector3(0,180,0);
        }
        else if(Input.GetKey(KeyCode.D)) 
        {
            ani.SetBool("Run", true);
            transform.eulerAngles = new Vector3(0, 0, 0);
        }

        // Pressing Q again while it is running does not reset the timer.
        if(Input.GetKeyDown(KeyCode.Q))//Q버튼 누르면 캐릭터 통 bounciness가 1이 되서 위로 튕겨짐
        {
            coill.sharedMaterial.bounciness = 1;
            jump = true;
        }
    }
}
