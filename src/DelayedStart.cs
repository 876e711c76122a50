/*
 * Freezes the game when the scene starts, waits three real seconds, then hides the countdown
 * object and resumes normal time.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
public class DelayedStart : MonoBehaviour
{
    public GameObject countDown;
    void Start()
    {
        StartCoroutine("StartDeley");
    }

    // Update is called once per frame
    void Update()
    {

    }
    IEnumerator StartDeley()
    {
        Time.timeScale = 0; //시간 정지

        // Real time is needed here because scaled time does not advance while timeScale is 0.
        float pauseTime = Time.realtimeSinceStartup + 3f; //3초 시간 주기
        while (Time.realtimeSinceStartup < pauseTime)
        {
            yield return 0;
        }
        countDown.gameObject.SetActive(false);
        // Setting timeScale to 1 also clears any slow time left over from the previous round.
        Time.timeScale = 1;
    }
}
