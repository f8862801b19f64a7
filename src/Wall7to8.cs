/*
 * Trigger entry loads LevelScene8 alone, then adds compteur, pause and Dead, and stores
 * lastVisited 7 and newVisited 8 in data.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Wall7to8 : MonoBehaviour
{
    void OnTriggerEnter2D()
    {
        SceneManager.LoadScene("LevelScene8", LoadSceneMode.Single);
        data.lastVisited = 7;
        data.newVisited = 8;
        SceneManager.LoadScene("compteur", LoadSceneMode.Additive);
        SceneManager.LoadScene("pause", LoadSceneMode.Additive);
        SceneManager.LoadScene("Dead", LoadSceneMode.Additive);
    }
}
