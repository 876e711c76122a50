using UnityEngine;

public class ENDC : MonoBehaviour
{
    public GameObject[] charPrefabs;
    GameObject player;

    // Start is called before the first frame update
    void Start()
    {
        // After 12 seconds the winner figure is removed, at the same time ONOFF turns on the
        // confetti.
        Invoke("DIED", 12f);

        // Throws if no DataManeger survived from character select.
        player = Instantiate(charPrefabs[(int)DataManeger.instance.currentCharacter]);
        player.transform.position = transform.position;
    }
    void DIED()
    {
        Destroy(player);
    }
}
