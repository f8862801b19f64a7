/*
 * Toggles pause with the Escape key. Pausing shows both menus and sets timeScale to 0, and
 * resuming hides them and sets it back to 1.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class pause : MonoBehaviour
{
    public bool isPaused;
    public GameObject menuA;
    public GameObject menuB;
    // Start is called before the first frame update
    void Start()
    {
        menuA.SetActive(false);
        menuB.SetActive(false);
        // timeScale is global, so resetting it here undoes a freeze left by an earlier scene.
        Time.timeScale = 1f;
        isPaused = false;

    }
    // Update is called once per frame
    void Update()
    {
        // Update keeps running when timeScale is 0, so Escape can still unpause.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            Debug.Log("Input");
            if (isPaused)
            {
                Resume();

            }
            else
            {
                Pause();

            }
        }

    }
    void Resume()
    {
        Debug.Log("Resume");
        menuA.SetActive(false);
        menuB.SetActive(false);
        Time.timeScale = 1f;
        isPaused = false;
    }
    void Pause()
    {
        Debug.Log("Pause");
        menuA.SetActive(true);
        menuB.SetActive(true);
        Time.timeScale = 0f;
        isPaused = true;
        


    }

}
