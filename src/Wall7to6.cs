/*
 * Returns to LevelScene6 with the overlays on trigger entry; the pair (7, 6) has no spawn
 * override, so the scene's placement is kept.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Wall7to6 : MonoBehaviour
{
    void OnTriggerEnter2D()
    {
        SceneManager.LoadScene("LevelScene6", LoadSceneMode.Single);
        data.newVisited = 6;
        data.lastVisited = 7;
        SceneManager.LoadScene("compteur", LoadSceneMode.Additive);
        SceneManager.LoadScene("pause", LoadSceneMode.Additive);
        SceneManager.LoadScene("Dead", LoadSceneMode.Additive);
    }
}
