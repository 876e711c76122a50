using UnityEngine;

public class ENDC2 : MonoBehaviour
{
    public GameObject[] charPrefabs;
    GameObject player;

    // Start is called before the first frame update
    void Start()
    {
        // Depends on DataManeger2 from character select; this figure is never removed.
        player = Instantiate(charPrefabs[(int)DataManeger2.instance.currentCharacter]);
        player.transform.position = transform.position;
    }
}
