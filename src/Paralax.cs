/*
 * Parallax for a background sprite: it follows paralaxIntensity times the camera's x. When the
 * rest of the camera's movement, (1 - paralaxIntensity) times its x, passes the sprite's end less
 * 1, the anchor advances by two widths less 1.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Paralax : MonoBehaviour
{
    // Start is called before the first frame update
    private float length, startPosition;
    public GameObject cam;
    public float paralaxIntensity;
    void Start()
    {
        startPosition = this.gameObject.transform.position.x;
        length = GetComponent<SpriteRenderer>().bounds.size.x;
    }

    // Update is called once per frame
    void FixedUpdate()
    {
        float distToMove = (cam.transform.position.x * (1 - paralaxIntensity));
        float distRemaining = (cam.transform.position.x * paralaxIntensity);
        this.gameObject.transform.position = new Vector3(startPosition + distRemaining, this.gameObject.transform.position.y, this.gameObject.transform.position.z);
        // Example: with length 10, startPosition 0 and intensity 0.5, distToMove exceeds 9 once
        // the camera x passes 18, and startPosition then becomes 19.
        if (distToMove > startPosition + length - 1.0f)
            {
                StartCoroutine(Attendre(1.0f));
                startPosition += (length*2.0f - 1.0f);
            }
    }

    IEnumerator Attendre(float seconde)
    {
        yield return new WaitForSeconds(seconde);
    }
}
