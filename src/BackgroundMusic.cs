using UnityEngine;

using UnityEngine.SceneManagement;
public class BackgroundMusic : MonoBehaviour
{
    /// <summary>
    /// Static, so it counts started copies across scene loads. At 2, whichever copy updates first
    /// destroys itself and resets the count.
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
            num = 0;
            Destroy(this.gameObject);
        }
        // The music object never survives into the "Play" scene.
        if (SceneManager.GetActiveScene().name == "Play")
        {
            Destroy(this.gameObject);
        }
    }
}
