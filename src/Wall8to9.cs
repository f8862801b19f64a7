/*
 * Switches to LevelScene9 with compteur, pause and Dead on trigger entry, recording lastVisited 8
 * and newVisited 9 in data.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Wall8to9 : MonoBehaviour
{
    void OnTriggerEnter2D()
    {
        SceneManager.LoadScene("LevelScene9", LoadSceneMode.Single);
        data.lastVisited = 8;
        data.newVisited = 9;
        SceneManager.LoadScene("compteur", LoadSceneMode.Additive);
        SceneManager.LoadScene("pause", LoadSceneMode.Additive);
        SceneManager.LoadScene("Dead", LoadSceneMode.Additive);
    }
}
