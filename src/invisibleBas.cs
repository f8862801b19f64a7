using UnityEngine;
using UnityEngine.SceneManagement;

public class invisibleBas : MonoBehaviour
{
    // Start is called before the first frame update
    public GameObject perso;
    public spaceComportement space = new spaceComportement();


    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // Tracks the ship's x at the bottom edge while flying; after a fall it is parked far
        // outside the play area.
        if (!space.chute)
        {
            transform.position = new Vector3(perso.transform.position.x, -5.5f, -10);
        }
        else
        {
            transform.position = new Vector3(-100, -10, -10);
        }
    }
}
