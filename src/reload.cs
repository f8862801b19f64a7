using UnityEngine;
using UnityEngine.SceneManagement;

public class reload : MonoBehaviour
{

    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
    }

    /// <summary>
    /// Public for a UI button; a single load of ggj drops every additively loaded scene.
    /// </summary>
    public void rel()
    {
        SceneManager.LoadScene("ggj", LoadSceneMode.Single);
    }
}
