using UnityEngine;
using UnityEngine.SceneManagement;
public class ONOFF : MonoBehaviour
{
    public GameObject Boom;
    public GameObject Boom1;
    public GameObject Boom2;
    public GameObject Boom3;
    public GameObject Boom4;
    public GameObject Boom5;//승리화면 꽃가룬
    public GameObject P1Win;
    public GameObject P2Win;

    void Start()
    {
        // The static lives from the last round decide the winner banner. Player 1 is checked
        // first, so if both are at 0, player 2 is shown as the winner.
        if (PlayerMove.life == 0)//플레이어1의 라이프가 0일때 P2Win 활성화
        {
            P2Win.gameObject.SetActive(true);
        }
        else if (PlayerMove2.life2 == 0)//플레이어2의 라이프가 0일때 P1Win 활성화
        {
            P1Win.gameObject.SetActive(true);
        }
        // 12 seconds matches ENDC removing the winner figure.
        Invoke("onoff", 12f);
    }
    void onoff()//꽃가루 활성화 함수
    {
        Boom.gameObject.SetActive(true);
        Boom1.gameObject.SetActive(true);
        Boom2.gameObject.SetActive(true);
        Boom3.gameObject.SetActive(true);
        Boom4.gameObject.SetActive(true);
        Boom5.gameObject.SetActive(true);
    }
}
