using System;
using UnityEngine;

public class CamaraM : MonoBehaviour
{

    public float ShakPower; //카메라 떨리는 정도
    private float ShakTime;

    private Vector3 CamaraPosition;

    /// <summary>
    /// The shake lasts time seconds of scaled time, and a new call replaces the remaining time.
    /// </summary>
    public void waveCam(float time)
    {
        ShakTime = time;
    }
    // Start is called before the first frame update
    void Start()
    {
        // The rest position is fixed, so moving the camera in the scene has no lasting effect.
        CamaraPosition = new Vector3(0, 0, -500);
    }

    // Update is called once per frame
    void Update()
    {
        if (ShakTime > 0f)
        {
            // Each frame the camera jumps to a random offset of at most ShakPower around the rest
            // position.
            transform.position = UnityEngine.Random.insideUnitSphere * ShakPower + CamaraPosition;
            ShakTime -= Time.deltaTime;
        }
        else
        {
            ShakTime = 0;
            transform.position = CamaraPosition;
        }
        }
    }
