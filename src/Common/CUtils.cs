/*
 * Loads a scene by name through Unity's SceneManager, replacing the current one.
 */
using UnityEngine.SceneManagement;

public static class CUtils
{
    public static void LoadLevel(string sceneName)
    {
        SceneManager.LoadScene(sceneName);
    }
}
