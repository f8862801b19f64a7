/*
 * Loads LevelScene2 plus the overlay scenes on trigger entry; the stored pair (3, 2) makes
 * PersoBehavior2 start the player at (5.6, -3.0).
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Wall3to2 : MonoBehaviour
{
    void OnTriggerEnter2D()
    {
        SceneManager.LoadScene("LevelScene2", LoadSceneMode.Single);
        data.newVisited = 2;
        data.lastVisited = 3;
        SceneManager.LoadScene("compteur", LoadSceneMode.Additive);
        SceneManager.LoadScene("pause", LoadSceneMode.Additive);
        SceneManager.LoadScene("Dead", LoadSceneMode.Additive);
    }
}
