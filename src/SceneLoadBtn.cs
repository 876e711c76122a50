/*
 * Loads the scene whose name is passed in, replacing the scenes loaded now.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class SceneLoadBtn : MonoBehaviour
{

    public void StartClick(string sceneName)
    {
        SceneManager.LoadScene(sceneName);
    }


}
