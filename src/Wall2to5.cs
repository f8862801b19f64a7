using UnityEngine;
using UnityEngine.SceneManagement;

public class Wall2to5 : MonoBehaviour
{
    void OnTriggerEnter2D()
    {
        // Single load replaces the level; the compteur, pause and Dead overlay scenes are added
        // after it.
        SceneManager.LoadScene("LevelScene5", LoadSceneMode.Single);
        SceneManager.LoadScene("compteur", LoadSceneMode.Additive);
        SceneManager.LoadScene("pause", LoadSceneMode.Additive);
        SceneManager.LoadScene("Dead", LoadSceneMode.Additive);
    }
}
