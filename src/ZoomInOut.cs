/*
 * Sets the orthographic camera size from the distance between the Player1- and Player2-tagged
 * objects. It snaps to a close preset under 9 units and a wide preset over 15. On each frame it
 * then adds or removes camface depending on whether the players moved apart or together. Between 9
 * and 15 only these nudges apply, so the size drifts gradually.
 */
using UnityEngine;

public class ZoomInOut : MonoBehaviour
{
    GameObject GameP1;
    GameObject GameP2;
    float distance;
    public Camera cam;
    public  float camface = 0.02f;
    float backdistance;
    PlayerMove M;
    private void Awake()
    {
        cam = GetComponent<Camera>();
        M = GetComponent<PlayerMove>();
    }
    void Update()
    {
        // This holds the previous frame's distance. On the first frame it is 0, so any positive
        // distance counts as growing.
        backdistance = distance;
        GameP1 = GameObject.FindWithTag("Player1");
        GameP2 = GameObject.FindWithTag("Player2");
        distance = Vector2.Distance(GameP1.transform.position, GameP2.transform.position);
        if (distance > 0)
        {
            if (distance < 9)//두 플레이어의 거리가 0~9 사이일때 Camera Size 기본일 때로 48:27
            {
                cam.orthographicSize = 7.806457f;
            }
            if (distance > 15)//거리가 15 초과일때 ZoomOut
            {
                cam.orthographicSize = 13.05644f;
            }

            // Example: going from 9.9 to 10.0 units adds 0.02 to the size. Within the preset
            // ranges, the nudge lands on top of that frame's preset.
            if(distance > backdistance)
            {
                cam.orthographicSize = cam.orthographicSize + camface;
            }
            if(distance < backdistance)
            {
                cam.orthographicSize = cam.orthographicSize - camface;
            }
        }
    }
}
