/*
 * Loads LevelScene3 plus compteur, pause and Dead on trigger entry; the stored pair (5, 3) places
 * the player at (8.2, -0.5).
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Wall5to3 : MonoBehaviour
{
    void OnTriggerEnter2D()
    {
        SceneManager.LoadScene("LevelScene3", LoadSceneMode.Single);
        data.newVisited = 3;
        data.lastVisited = 5;
        SceneManager.LoadScene("compteur", LoadSceneMode.Additive);
        SceneManager.LoadScene("pause", LoadSceneMode.Additive);
        SceneManager.LoadScene("Dead", LoadSceneMode.Additive);
    }
}
