using UnityEngine;

public class dar1 : MonoBehaviour
{
    public bool dardepnce1;
    private float timer;
    private int watingtime;

    void Start()
    {
        dardepnce1 = false;
        timer = 0;
        watingtime = 2;
    }

    // Update is called once per frame
    void Update()
    {
        // dar1 is the Player2 copy of dar.
        if (dardepnce1)//플레이어2가 맞았을때 시간 카운트
        {
            timer += Time.deltaTime;
        }
        if (timer > watingtime)//타이머가 watingtime 보다 커지면 초기화
        {
            timer = 0f;
            dardepnce1 = false;
            
        }
    }
}
