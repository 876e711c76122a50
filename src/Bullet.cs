using UnityEngine;

public class Bullet : MonoBehaviour
{
    public float speed; //총알 무브스피드
    public float distance; //레이 거리
    public LayerMask isLayer; //레이 맞을 레이어

    // Start is called before the first frame update
    void Start()
    {
        Destroy(gameObject, 2f);
    }
    void Update()
    {
     
        RaycastHit2D rayHit = Physics2D.Raycast(transform.position, transform.right, distance, isLayer);//레이 추가
      
        if (rayHit.collider != null)
        {
            // Hitting Player1 sets the shared static PlayerMove.speed to 1, which is not the slow
            // value 3 that PlayerMove times back.
            if (rayHit.collider.tag == "Player1")//플레이어1 총알만맞으면 이동속도 줄고 파괴
            {
                    DestroyBullet();
            }
            if (rayHit.collider.tag == "Player2")//플레이어2 총알맞으면 이동속도 줄고 파괴
            {
                    DestroyBullet2();
            }

        }

        // Rotation is a quaternion, so y is 0 only when the bullet is unflipped; a flipped bullet
        // moves the other way.
        if (transform.rotation.y == 0) //좌우로 넘어가도 이동방향 유지
        {
            transform.Translate(transform.right*-1 * speed * Time.deltaTime);
        }
        else
        {
            transform.Translate(transform.right * speed * Time.deltaTime);
        }
        
    }
    void DestroyBullet()// 파괴 함수
    {
        PlayerMove.speed = 1;
        Destroy(gameObject);
    }
    /// <summary>
    /// Destroying the object cancels its pending Invoke calls, so Speedon is never reached after
    /// this.
    /// </summary>
    void DestroyBullet2()//파괴 함수 addamage
    {
        PlayerMove2.speed = 1;
        Destroy(gameObject);
        Invoke("Speedon", 3f);
    }
    void Speedon()
    {
        Debug.Log("앙기모찌");
        PlayerMove2.speed = 9;
    }
}
