using UnityEngine;

public class dar : MonoBehaviour
{
    public bool dardepnce;
    private float timer;
    private int watingtime;
    // Start is called before the first frame update
    void Start()
    {
        dardepnce = false;
        timer = 0;
        watingtime = 2;
    }

    // Update is called once per frame
    void Update()
    {
        if(dardepnce) //dardepnce == true 일때
        {
            timer += Time.deltaTime;//시간 세고
        }
        // Resets 2 seconds after dardepnce was set.
        if (timer > watingtime) //timer가 watingipme 보다 커졌을때 초기화
        {
            timer = 0f;
            dardepnce = false;
        }
    }
}
