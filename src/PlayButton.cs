/*
 * Loads the scene named by the UI caller's argument.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class PlayButton : MonoBehaviour
{
    public void OnMouseClick(string SceneName)
    {
        SceneManager.LoadScene(SceneName);
    }
}
