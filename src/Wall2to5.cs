/*
 * Sends play to LevelScene5 with compteur, pause and Dead added, noting lastVisited 2 and
 * newVisited 5, a pair for which PersoBehavior2 sets no spawn point.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Wall2to5 : MonoBehaviour
{
    void OnTriggerEnter2D()
    {
        SceneManager.LoadScene("LevelScene5", LoadSceneMode.Single);
        data.lastVisited = 2;
        data.newVisited = 5;
        SceneManager.LoadScene("compteur", LoadSceneMode.Additive);
        SceneManager.LoadScene("pause", LoadSceneMode.Additive);
        SceneManager.LoadScene("Dead", LoadSceneMode.Additive);
    }
}
