using UnityEngine;

public class respown2 : MonoBehaviour
{
    public GameObject[] charPrefabs;
    GameObject player;

    // Start is called before the first frame update
    void Start()
    {
        // Uses player 2's choice from DataManeger2.
        player = Instantiate(charPrefabs[(int)DataManeger2.instance.currentCharacter]);//본인이 선택한 캐릭터 인스턴트화
        player.transform.position = transform.position; //위치는 본인이 지정한 위치로
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
