/*
 * Animates player 2's pig and runs its anger mode. Pressing Q raises the shared static
 * PlayerMove2.speed to 10 and this object's jump speed to 24. After more than seven seconds in
 * anger mode, both values return to 7 and 18. A and D only choose facing and animation, while
 * PlayerMove2 on the same object does the actual movement.
 */
using UnityEngine;

public class Pig2 : MonoBehaviour
{

    //플레이어 2의 캐릭터
    Animator ani;
    bool Ang;
    private float timer1;
    private int watingtime1;
    PlayerMove2 pspeed;

    private void Awake()
    {
        ani = GetComponent<Animator>();
        pspeed = GetComponent<PlayerMove2>();
    }
    private void Start()
    {
        timer1 = 0;
        watingtime1 = 7; //시간 7초 세고
    }

    void Update()
    {
        // AngWalk1 is cleared at the start of each frame, so it is only true while a movement key
        // sets it below.
        ani.SetBool("AngWalk1", false);
        if(Ang)
        {
            timer1 += Time.deltaTime;
        }
        // The timer only counts while Ang is true. For example, about 421 frames at 60 fps push it
        // past 7 and end the mode.
        if(timer1 > watingtime1) //타이머가 7초지나거나 넘어가면
        {
            Ang = false; //분노모드 꺼지고
            ani.SetBool("Walk1", true);
            ani.SetBool("AngWalk1", false);
            ani.SetBool("Ang1", false);
            timer1 = 0; //타이머는 0으로 초기화 하고
            PlayerMove2.speed = 7; //분노모드 꺼지면 속도는 7로 돌아오고 분노모드 된 스피드도 돌아옴
            pspeed.jum = 18;
        }

        // Walk1 is cleared here every frame, which also overrides the true set when anger ends;
        // only a held A or D turns it back on.
        ani.SetBool("Walk1", false);
        if (Input.GetKey(KeyCode.D))
        {
            if (!Ang)//분노모드가 꺼져있으면
            {
                transform.eulerAngles = new Vector3(0, 0, 0);
                ani.SetBool("Walk1", true);
            }
            else//분노모드 켜져있으면
            {
                transform.eulerAngles = new Vector3(0, 0, 0);
                ani.SetBool("AngWalk1", true);
            }
        }
        if (Input.GetKey(KeyCode.A))
        {
            if(!Ang)//분노모드 안켜져있으면
            {
                transform.eulerAngles = new Vector3(0, 180, 0);
                ani.SetBool("Walk1", true);
            }
            else 
            {
                transform.eulerAngles = new Vector3(0, 180, 0);
                ani.SetBool("AngWalk1", true);
            }
        }

        // GetKey fires on each frame Q is held, but timer1 is not reset. Anger therefore ends
        // seven seconds after it began, and it restarts on the next frame if Q is still down.
        if (Input.GetKey(KeyCode.Q))
        {
            ani.SetBool("Ang1", true);
            Ang = true; //분노모드 키고
            PlayerMove2.speed = 10; //스피드키고
            pspeed.jum = 24;
        }
    }
}
