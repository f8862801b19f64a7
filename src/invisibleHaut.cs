using UnityEngine;

public class invisibleHaut : MonoBehaviour
{
    // Start is called before the first frame update
    public GameObject perso;


    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

        // Keeps the top boundary at y 5.51 under the ship's x every frame.
        transform.position = new Vector3(perso.transform.position.x, 5.51f, -10);

    }
}
