/*
 * Handles menu buttons. Play loads the next scene in build order, Quit exits the application, and
 * Controls and ControlsBack show and hide the control list.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;


public class swiitch : MonoBehaviour
{
    public GameObject controlList;

    public void Start()
    {
        controlList.SetActive(false);
    }

    public void Play()
    {
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex + 1);

    }

    public void Quit()
    {
        Application.Quit();

    }

    public void Controls()
    {
        controlList.SetActive(true);
    }

    public void ControlsBack()
    {
        controlList.SetActive(false);

    }
}
