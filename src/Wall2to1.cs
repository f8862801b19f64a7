/*
 * Switches to LevelScene1 with compteur, pause and Dead added on any trigger entry; the stored
 * pair (2, 1) has no spawn override in PersoBehavior2.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Wall2to1 : MonoBehaviour
{
    void OnTriggerEnter2D()
    {
        SceneManager.LoadScene("LevelScene1", LoadSceneMode.Single);
        data.newVisited = 1;
        data.lastVisited = 2;
        SceneManager.LoadScene("compteur", LoadSceneMode.Additive);
        SceneManager.LoadScene("pause", LoadSceneMode.Additive);
        SceneManager.LoadScene("Dead", LoadSceneMode.Additive);
    }
}
