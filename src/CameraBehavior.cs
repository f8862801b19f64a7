using UnityEngine;

public class CameraBehavior : MonoBehaviour
{
    public GameObject charact;

    // Update is called once per frame
    void Update()
    {
        // Y is pinned to 0 and z to -10, so the camera only follows horizontal movement.
        this.gameObject.transform.position = new Vector3(charact.transform.position.x + offset, 0f, -10);
    }

    public float offset = 5.5f;
}
