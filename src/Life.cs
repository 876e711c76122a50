using UnityEngine;

public class Life : MonoBehaviour
{
    public GameObject H1;
    public GameObject H2;
    public GameObject H3;//플레이어2의 라이프

    public GameObject H4;
    public GameObject H5;
    public GameObject H6;//플레이어1의 라이프

    // Update is called once per frame
    void Update()
    {
        // Each case hides every icon at or above the lost count, so skipping a value still leaves
        // the display right. The static life counts survive scene loads.
        switch (PlayerMove2.life2)
        {
            // At life 2 one icon is gone; 3 lives leaves all three shown.
            case 2:
                H1.gameObject.SetActive(false);
                break;
            case 1:
                H1.gameObject.SetActive(false);
                H2.gameObject.SetActive(false);
                break;
            case 0:
                H1.gameObject.SetActive(false);
                H2.gameObject.SetActive(false);
                H3.gameObject.SetActive(false);
                break;
        }
        // Player 1 uses H4 to H6 and player 2 uses H1 to H3.
        switch (PlayerMove.life)
        {
            case 2:
                H4.gameObject.SetActive(false);
                break;
            case 1:
                H5.gameObject.SetActive(false);
                H4.gameObject.SetActive(false);
                break;
            case 0:
                H6.gameObject.SetActive(false);
                H5.gameObject.SetActive(false);
                H4.gameObject.SetActive(false);
                break;
        }
    }
}
