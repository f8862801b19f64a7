/*
 * Trigger entry switches to LevelScene6 with the overlay scenes, and the recorded pair (5, 6)
 * spawns the player at (7.8, 0.6).
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Wall5to6 : MonoBehaviour
{
    void OnTriggerEnter2D()
    {
        SceneManager.LoadScene("LevelScene6", LoadSceneMode.Single);
        data.lastVisited = 5;
        data.newVisited = 6;
        SceneManager.LoadScene("compteur", LoadSceneMode.Additive);
        SceneManager.LoadScene("pause", LoadSceneMode.Additive);
        SceneManager.LoadScene("Dead", LoadSceneMode.Additive);
    }
}
