using UnityEngine;

using UnityEngine.SceneManagement;
public class BackgroundMusic : MonoBehaviour
{
    /// <summary>
    /// Static, so it counts live copies across scene loads. At 2, whichever copy updates first
    /// destroys itself and leaves the count at 1.
    /// </summary>
    static int num;
    // Start is called before the first frame update
    void Start()
    {
        num++;
        DontDestroyOnLoad(transform.gameObject);
    }

    // Update is called once per frame
    void Update()
    {
        if(num == 2)
        {
            num--;
            Destroy(this.gameObject);
        }
        // The music object never survives into the "Play" scene.
        if (SceneManager.GetActiveScene().name == "Play")
        {
            num--;
            Destroy(this.gameObject);
        }
    }
}
