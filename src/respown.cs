using UnityEngine;


public class respown : MonoBehaviour
{
    public GameObject[] charPrefabs;
    GameObject player;

    // Start is called before the first frame update
    void Start()
    {
         // The prefab index comes from the enum value picked in the selection scene.
         player = Instantiate(charPrefabs[(int)DataManeger.instance.currentCharacter]);//본인이 선택한 캐릭터 인스턴트화
         player.transform.position = transform.position; //위치는 본인이 지정한 위치로
    }

    // Update is called once per frame
    void Update()
    {

    }
}
