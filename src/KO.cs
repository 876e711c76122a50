using UnityEngine;

public class KO : MonoBehaviour
{
    int Php;
    int Php2;
    public GameObject ko;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Both players are looked up every frame, and this throws if either tag is missing.
        Php = GameObject.FindWithTag("Player1").GetComponent<PlayerMove>().HP;
        Php2 = GameObject.FindWithTag("Player2").GetComponent<PlayerMove2>().HP1;

        // KO is only switched on and never switched off in this class.
        if (Php == 0 || Php2 == 0)//플레이어1.2의 체력이 둘중에 한명이 0일때 KO 활성화
        {
            ko.gameObject.SetActive(true);
        }
    }
}
