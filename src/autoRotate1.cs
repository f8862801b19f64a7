/*
 * Spins its object about the Y axis, 50 degrees per second.
 */
using UnityEngine;

public class autoRotate1 : MonoBehaviour
{
    void Start()
    {
       
    }

    void Update()
    {
        transform.Rotate(0, -50 * Time.deltaTime, 0);
    }
}
