using UnityEngine;

public class autoRotate : MonoBehaviour
{
    void Start()
    {
       
    }

    // Update is called once per frame
    void Update()
    {
        // Scaling by frame time keeps the spin at 50 degrees per second clockwise, whatever the
        // frame rate.
        transform.Rotate(0, 0, -50 * Time.deltaTime);
    }
}
