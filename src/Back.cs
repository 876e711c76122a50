using UnityEngine;

public class Back : MonoBehaviour
{
    MeshRenderer renderer;
    private float offset;
    public float speed;
    // Start is called before the first frame update
    void Start()
    {
        renderer = GetComponent<MeshRenderer>();
    }

    // Update is called once per frame
    void Update()
    {
        // Offset grows without bound; at speed 0.5 it reaches 30 after one minute, and wrap mode
        // decides how it tiles.
        offset += Time.deltaTime * speed;
        renderer.material.mainTextureOffset = new Vector2(offset, 0f);
    }
}
