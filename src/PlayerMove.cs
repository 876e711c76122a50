/*
 * Moves player 1 with the arrow keys and settles body contacts with player 2. Landing more than
 * 2.0 above the opponent bounces this player away. Being more than 1.6 below the opponent costs 20
 * HP, unless the guard flag blocks it. HP belongs to each object, while speed, life and cnt are
 * static, so they outlive the Play scene reloads that follow each lost life. cnt picks which Play
 * scene loads next. Losing the last life slows time and later loads GameOver. Bullet scripts write
 * speed directly, and Update brings the value 3 back to 9.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class PlayerMove : MonoBehaviour
{
    PlayerMove movement2D;
    float x; //좌우
    public float jumpForce = 2.5f; //점프력

    /// <summary>
    /// Static, so other scripts can change it without a reference. Update only times out the value
    /// 3; other values stay until something else writes them.
    /// </summary>
    public static int speed = 9;
    /// <summary>
    /// Counts lives player 1 has lost across rounds. PlayerMove2 copies it every frame, so it also
    /// picks the scene after player 2 loses a life.
    /// </summary>
    public static int cnt= 0;
    /// <summary>
    /// Life and ONOFF read this to hide hearts and choose the winner banner. No code in this class
    /// sets it back to 3.
    /// </summary>
    public static int life = 3; //라이프 3개
    //HP
    public int HP = 100;
    /// <summary>
    /// Jumps left before touching a place-tagged collider again, which resets it to 2 and allows a
    /// double jump.
    /// </summary>
    public int jumpnum = 2;


    Rigidbody2D rigid2D;
    CamaraM CM;
    Animator ani;
    GameObject opponent;
    BehindGuard dar;
    HP h;
    SpriteRenderer sprite;

    private float timer;
    private int waitingTime;
    void Awake()
    {
        movement2D = GetComponent<PlayerMove>();
        rigid2D = GetComponent<Rigidbody2D>();
        ani = GetComponent<Animator>();
        dar = GetComponent<BehindGuard>();
        h = GetComponent<HP>();
        sprite = GetComponent<SpriteRenderer>();
    }
    //레이어 조절은 Edit->ProjectSetting->Physics2D->LayerCollisionMatrix

    // 현재 스크립트와 충돌한 콜라이더한테 정보를 받아옴
    public void OnCollisionEnter2D(Collision2D collision)
    {
        //충돌한 게임오브젝트 태그가 보드판일때 플레이어 점프력 한번 올려줌
        if (collision.gameObject.tag == "place")//보드판 착지시 점프력 초기화
        {
            
            jumpnum = 2;
        }
        // The lookup runs on every collision, so the checks below always use the current holder of
        // the Player2 tag.
        opponent = GameObject.FindWithTag("Player2");
        if (collision.gameObject.tag == "Player2" && rigid2D.position.y > opponent.transform.position.y && (rigid2D.position.y - opponent.transform.position.y) > 2.0f)
        {//서로 충돌했을때 상대방의 위치 플레이어2(상대방)의 y값보다 플레이어1의 y값이 높고 플레이어1와 플레이어2의 y값 차이가 2.0 초과할때
            Debug.Log("P1플레이어가 피격했습니다.");
            CM.waveCam(0.5f);
            // Both pushes happen once on contact and are scaled by deltaTime. For example, at 0.02
            // the push is 8 units along local right and 0.4 units up.
            transform.Translate(Vector3.right * Time.deltaTime * 400);
            transform.Translate(Vector3.up * Time.deltaTime * 20);
        }
        // The difference is below -1.6 when this player is more than 1.6 under the opponent. For
        // example, 0 against 2 gives -2, which counts as being stomped.
        if (collision.gameObject.tag == "Player2" && rigid2D.position.y < opponent.transform.position.y && (rigid2D.position.y - opponent.transform.position.y) < -1.6f)
        {
            // The guard flag is only read when an object named Play1(Clone) exists. In the other
            // branch the hit always lands.
            if (GameObject.Find("Play1(Clone)"))
            {

                // While the squirrel's guard is up (BehindGuard, M), the stomp does no damage.
                if (!dar.dardepnce)
                {
                    Debug.Log(rigid2D.position.y - opponent.transform.position.y);
                    CM.waveCam(0.6f);
                    Debug.Log("P2플레이어에게 피격당했습니다.");
                    // HP falls 100, 80, 60, 40, 20, 0, so the exact test for 0 is met on the fifth
                    // hit. The slider keeps its own count and loses 20 per call in step with this.
                    HP -= 20;
                    GameObject.Find("Canvas").GetComponent<global::HP>().HandleHp();

                    // Muzuk only blinks the sprite; it does not stop further hits while it runs.
                    StartCoroutine(Muzuk());
                    if (HP == 0)
                    {
                        life = life - 1;
                        Debug.Log(life);
                        cnt = cnt + 1;
                        if (life == 0)
                        {
                            // GameOver loads through TimeSlow, which restores normal time first.
                            Time.timeScale = 0.1f;
                            Invoke("TimeSlow", 0.5f);
                        }
                        else switch (cnt)
                            {
                                // Counts 1 to 4 load Play1 to Play4, so the first life lost loads
                                // Play1. Any other count matches no case, and the current scene
                                // stays.
                                case 1:
                                    SceneManager.LoadScene("Play1");
                                    break;
                                case 2:
                                    SceneManager.LoadScene("Play2");
                                    break;
                                case 3:
                                    SceneManager.LoadScene("Play3");
                                    break;
                                case 4:
                                    SceneManager.LoadScene("Play4");
                                    break;
                            }
                    }
                }
            }
            else 
            {
                // Same damage, life and scene flow as the guarded branch above, but without the
                // guard check.
                Debug.Log(rigid2D.position.y - opponent.transform.position.y);
                CM.waveCam(0.6f);
                Debug.Log("P2플레이어에게 피격당했습니다.");
                HP -= 20;
                GameObject.Find("Canvas").GetComponent<global::HP>().HandleHp();

                StartCoroutine(Muzuk());
                if (HP == 0)
                {
                    life = life - 1;
                    cnt = cnt + 1;
                    if (life == 0)
                    {
                        Time.timeScale = 0.1f;
                        Invoke("TimeSlow", 0.5f);
                    }
                    else switch (cnt)
                        {
                            case 1:
                                SceneManager.LoadScene("Play1");
                                break;
                            case 2:
                                SceneManager.LoadScene("Play2");
                                break;
                            case 3:
                                SceneManager.LoadScene("Play3");
                                break;
                            case 4:
                                SceneManager.LoadScene("Play4");
                                break;
                        }
                }
            }
        }
    }
    void Start()
    {
        timer = 0;
        waitingTime = 2;
        CM = GameObject.FindGameObjectWithTag("MainCamera").GetComponent<CamaraM>();
    }

    void Update()
    {
        // Only the value 3 is timed. With waitingTime 2, speed returns to 9 once timer passes 2
        // seconds, after about 121 frames at 60 fps.
        if(speed == 3)
        {
            timer += Time.deltaTime;
        }
        if(timer > waitingTime)
        {
            timer = 0f;
            speed = 9;
        }
        x = Input.GetAxisRaw("Horizontal");
        move(x);
        if (Input.GetKeyDown(KeyCode.UpArrow))
        {
            Jump();
        }
    }

    //움직임 조절 함수
    // Velocity : 속도
    void move(float x)
    {
        // The axis value only takes effect while an arrow key is held, and no branch zeroes
        // horizontal velocity when the keys are released.
        if (Input.GetKey(KeyCode.LeftArrow) || Input.GetKey(KeyCode.RightArrow))
        {
            rigid2D.velocity = new Vector2(x * speed, rigid2D.velocity.y);
            
            if (Input.GetKey(KeyCode.LeftArrow))
            {              
                transform.eulerAngles = new Vector3(0, 0, 0);
            }
            else if (Input.GetKey(KeyCode.RightArrow))
            {               
                transform.eulerAngles = new Vector3(0, 180, 0);
            }
        }
    }
    void Jump()
    {
        if (jumpnum > 0)
        {
            // An impulse adds to the current momentum, so a second jump made while falling rises
            // less than one made from rest.
            rigid2D.AddForce(Vector2.up * jumpForce, ForceMode2D.Impulse);
            jumpnum = jumpnum - 1;
        }
    }

    IEnumerator Muzuk()
    {
        // Ten 0.2-second steps give about 2 seconds of blinking.
        for (int count = 0; count < 10; count++)
        {
            if (count % 2 == 0)
            {
                sprite.color = new Color32(255, 255, 255, 90);
            }
            else
            {
                sprite.color = new Color32(255, 255, 255, 180);
            }
            // WaitForSeconds runs on scaled time, so under the 0.1 time scale set on the last
            // life, each 0.2 s step lasts about 2 real seconds.
            yield return new WaitForSeconds(0.2f);
        }
        sprite.color = new Color32(255, 255, 255, 255);

        yield return null;
    }
    /// <summary>
    /// This is invoked 0.5 s out under timeScale 0.1, so it runs about 5 real seconds after the
    /// last life is lost. timeScale is restored before loading because it carries across scenes.
    /// </summary>
    void TimeSlow()
    {
        Time.timeScale = 1f;
        SceneManager.LoadScene("GameOver");
        Debug.Log("슬로우");
    }
}
