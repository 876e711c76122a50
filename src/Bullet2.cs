using UnityEngine;

public class Bullet2 : MonoBehaviour
{
    public float speed; //총알 무브스피드
    public float distance; //레이 거리
    public LayerMask isLayer; //레이 맞을 레이어

    // Start is called before the first frame update
    void Start()
    {
        Destroy(gameObject, 2f);
    }

    // Update is called once per frame
    void Update()
    {
        RaycastHit2D rayHit = Physics2D.Raycast(transform.position, transform.right, distance, isLayer);//레이 추가

        // Raycast returns a hit struct even on a miss, so the collider must be checked before its
        // tag is read.
        if (rayHit.collider != null) //레이가 null값이 아니였을떄여야함 안하면 아주 큰일남
        {

            if (rayHit.collider.tag == "Player1")//레이가 플레이어1한테 맞으면 플레이어 이동속도 줄고 2초후에 원상복귀 후 파괴
            {
                
                    DestroyBullet();


            }
        }
        // This is the reverse of Bullet's direction rule, so the two prefabs fly opposite ways at
        // the same rotation.
        if (transform.rotation.y == 0)
        {
            transform.Translate(transform.right * speed * Time.deltaTime);
        }
        else
        {
            transform.Translate(transform.right * -1 * speed * Time.deltaTime);
        }
    }
    void DestroyBullet() //파괴
    {
        // PlayerMove.Update only counts its timer while speed is 3, so this value is what makes
        // speed return to 9 after 2 seconds.
        PlayerMove.speed = 3;
        Destroy(gameObject);
    }
}
