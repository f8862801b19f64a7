/*
 * Each frame, checks data.mort and, once it is true, shows both menus and sets timeScale to 0.
 * Respawn reloads the level numbered data.respawn, adds the compteur, pause and Dead scenes on
 * top, hides the menus, restores time and clears mort.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class freeze : MonoBehaviour
{
    public GameObject menuA;
    public GameObject menuB;
    public void Update()
    {
        Debug.Log("Debug");
        if (data.mort == true)
        {
            Debug.Log("Pause");
            menuA.SetActive(true);
            menuB.SetActive(true);
            Time.timeScale = 0f;
        }

    }
    public void Start()
    {
        menuA.SetActive(false);
        menuB.SetActive(false);
        Time.timeScale = 1f;

    }

    public void Respawn()
    {
        SceneManager.LoadScene("LevelScene" + data.respawn, LoadSceneMode.Single);
        SceneManager.LoadScene("compteur", LoadSceneMode.Additive);
        SceneManager.LoadScene("pause", LoadSceneMode.Additive);
        SceneManager.LoadScene("Dead", LoadSceneMode.Additive);
        menuA.SetActive(false);
        menuB.SetActive(false);
        Time.timeScale = 1f;
        // mort is static, so if it stayed true, any freeze Update would pause again on the next
        // frame.
        data.mort = false;

    }

}
