using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Moves player 2 with A, D and W and settles contacts with player 1, mirroring PlayerMove. Landing
/// more than 2.0 above the opponent pushes this player away from the opponent's side. Being more
/// than 1.6 below costs 20 HP, unless a guard flag blocks it. Losing all HP removes a static life
/// and loads the next Play scene, or GameOver once life2 hits 0. The static speed is shared with
/// Bullet and Pig2, and cnt is copied from PlayerMove every frame.
/// </summary>
public class PlayerMove2 : MonoBehaviour
{
    PlayerMove2 movement2D;

    /// <summary>
    /// Bullet sets this to 1, and Pig2 sets it to 10 and back to 7. Update only times out the value
    /// 1.
    /// </summary>
    public static int speed = 7;
    /// <summary>
    /// Update overwrites this from PlayerMove.cnt every frame, so the increment below only affects
    /// the scene chosen for the current lost life.
    /// </summary>
    public static int cnt = 0;
    /// <summary>
    /// Life and ONOFF read this across scenes to hide player 2's hearts and decide the winner.
    /// </summary>
    public static int life2 = 3; //라이프 3개
    //HP
    public int HP1 = 100;
    public int jumpnum = 2;
    /// <summary>
    /// The upward speed a jump sets. Pig2 raises it to 24 during anger and restores it to 18
    /// afterward.
    /// </summary>
    public int jum = 18;
    Rigidbody2D rigid2D;
    public Transform pan;
    CamaraM CM;
    GameObject opponent;
    BackstepController dar;
    SpriteRenderer sprite;
    private float timer;
    private int waitingTime;
    void Awake()
    {
        movement2D = GetComponent<PlayerMove2>();
        rigid2D = GetComponent<Rigidbody2D>();
        dar = GetComponent<BackstepController>();
        sprite = GetComponent<SpriteRenderer>();
    }
    private void Start()
    {
        timer = 0;
        waitingTime = 2;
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
        // The lookup runs on every collision, so the checks use the current holder of the Player1
        // tag.
        opponent = GameObject.FindWithTag("Player1");
        if (collision.gameObject.tag == "Player1" && rigid2D.position.y > opponent.transform.position.y && (rigid2D.position.y - opponent.transform.position.y) > 2.0f)
        {//서로 충돌했을때 상대방의 위치 플레이어1(상대방)의 y값보다 플레이어2의 y값이 높고 플레이어2와 플레이어1의 y값 차이가 2.0 초과할때
            Debug.Log("P2플레이어가 피격했습니다.");
            // The push goes away from the opponent. When this player is to its right it moves
            // along local right, otherwise along local left, for example 8 units at deltaTime
            // 0.02.
            if (rigid2D.position.x > opponent.transform.position.x)
            {
                transform.Translate(Vector3.right * Time.deltaTime * 400);
            }
            else
            {
                transform.Translate(Vector3.left * Time.deltaTime * 400);
            }
            transform.Translate(Vector3.up * Time.deltaTime * 20);
        }
        // The difference is below -1.6 when this player is more than 1.6 under player 1. For
        // example, 1 against 3 gives -2 and counts as being stomped.
        if (collision.gameObject.tag == "Player1" && rigid2D.position.y < opponent.transform.position.y && (rigid2D.position.y - opponent.transform.position.y) < -1.6f)
        {
            // The guard flag is only checked when an object named Play2(Clone) exists. In the
            // other branch every stomp costs HP.
            if (GameObject.Find("Play2(Clone)"))
            {
                // While the squirrel's guard is up (BackstepController, Q), the stomp does no damage.
                if (!dar.dardepnce1)
                {
                    // HP1 falls 100, 80, 60, 40, 20, 0, so the exact test for 0 is met on the
                    // fifth hit, matching the slider's steps in Hp2.
                    HP1 = HP1 - 20;
                    GameObject.Find("Canvas").GetComponent<Hp2>().HandleHp1();
                    Debug.Log("P1플레이어에게 피격당했습니다.");
                    Debug.Log(rigid2D.position.y - opponent.transform.position.y);
                    StartCoroutine(Muzuk());
                    if (HP1 == 0)
                    {
                        life2 = life2 - 1;
                        cnt = cnt + 1;
                        // Time is slowed on every life lost; a next round loads straight away,
                        // and its countdown sets the time again.
                        Time.timeScale = 0.1f;
                        if (life2 == 0)
                        {
                            Time.timeScale = 0.1f;
                            Invoke("TimeSlow", 0.5f);
                        }
                        else switch (cnt)
                            {
                                // Counts 1 to 4 load Play1 to Play4. Since cnt was just copied
                                // from PlayerMove.cnt, player 2's first loss with no earlier
                                // player 1 loss loads Play1.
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
                // Same damage, life and scene flow as the guarded branch above, without the guard
                // check.
                HP1 = HP1 - 20;
                GameObject.Find("Canvas").GetComponent<Hp2>().HandleHp1();
                Debug.Log("P1플레이어에게 피격당했습니다.");
                Debug.Log(rigid2D.position.y - opponent.transform.position.y);
                StartCoroutine(Muzuk());
                if (HP1 == 0)
                {
                    life2 = life2 - 1;
                    cnt = cnt + 1;
                    if (life2 == 0)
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

    void Update()
    {
        // Only the value 1 starts the timer, and after more than 2 seconds speed becomes 7. Pig2's
        // value of 10 is left alone here.
        if(speed == 1)
        {
            timer += Time.deltaTime;
        }
        if(timer > waitingTime)
        {
            timer = 0;
            speed = 7;
        }
        // Copying each frame keeps both players' round counts equal to player 1's losses.
        cnt = PlayerMove.cnt;

        if (Input.GetKey(KeyCode.D))
        {
            transform.Translate(Vector3.right * Time.deltaTime * speed);
            transform.eulerAngles = new Vector3(0, 0, 0);
        }
        if (Input.GetKey(KeyCode.A))
        {
            // Vector3.left times -speed is local right, and with the 180 degree y rotation that
            // points to world left. Rotation is set after the move, so on the frame of turning the
            // player still moves along the old facing.
            transform.Translate(Vector3.left * Time.deltaTime * -speed);
            transform.eulerAngles = new Vector3(0, 180, 0);
        }
        if (Input.GetKeyDown(KeyCode.W) && jumpnum>0)
        {
            // This replaces the whole velocity rather than adding force, so the jump height is the
            // same on every jump. Horizontal motion uses Translate, so it is not lost.
            rigid2D.velocity = new Vector3(0, jum);
            jumpnum = jumpnum - 1;
        }
    }
    IEnumerator Muzuk()
    {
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
            // Under the 0.1 time scale set on a lost life, each 0.2 s step takes about 2 real
            // seconds.
            yield return new WaitForSeconds(0.2f);
        }
        sprite.color = new Color32(255, 255, 255, 255);

        yield return null;
    }
    /// <summary>
    /// This is invoked 0.5 s out under timeScale 0.1, so it runs about 5 real seconds later.
    /// timeScale is reset first because it persists into the loaded scene.
    /// </summary>
    void TimeSlow()
    {
        Time.timeScale = 1f;
        SceneManager.LoadScene("GameOver");
        Debug.Log("슬로우");
    }
}
