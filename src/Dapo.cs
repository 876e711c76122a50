/*
 * Slides the object right by 0.01 per frame until x reaches -4.5, then creeps it upward and turns
 * it about z while y stays at or below -2.486414.
 */
using UnityEngine;

public class Dapo : MonoBehaviour
{
    private float Speed = 7f;

    void Update()
    {
        // Steps are fixed per frame rather than scaled by deltaTime, so the slide speed follows
        // the frame rate.
        if (transform.position.x <= -4.5f)
        {
            transform.position += new Vector3(0.01f, 0f, 0f);
        }
        if (transform.position.x >= -4.5f && transform.position.y <= -2.486414f)
        {
            transform.position += new Vector3(0f, 0.0001f, 0f);
            transform.Rotate(Vector3.forward * Time.deltaTime * Speed);
        }
    }
}
