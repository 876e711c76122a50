using UnityEngine;
using UnityEngine.SceneManagement;
public class remove : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        // Kept across scene loads until the "GameOver" scene is active, then destroyed.
        DontDestroyOnLoad(transform.gameObject);
    }

    // Update is called once per frame
    void Update()
    {
        if(SceneManager.GetActiveScene().name== "GameOver")
        {
            Destroy(this.gameObject);
        }
    }
}
