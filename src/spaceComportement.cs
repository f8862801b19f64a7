/*
 * Moves a body right at vitesse; pressing Z or S adds moveY of vertical velocity up or down, and
 * releasing either resets velocity to (vitesse, 0). Trigger contacts set public flags that other
 * scripts read: "Chute" or "meteor" sets chute, which stops input and tips the body, "essence"
 * sets essence, and "Controle" sets destroyMeteor to the opposite of essence.
 */
using UnityEngine;

public class spaceComportement : MonoBehaviour
{
    // Start is called before the first frame update

    public Rigidbody2D spaceBody;
    public float vitesse;
    public float moveY;
    public bool chute = false;
    public bool chuteMetor = false;
    public bool essence = false;
    public bool destroyMeteor = false;
    void Start()
    {
        // Adds to any velocity already on the body, so vitesse is the horizontal speed only if the
        // body started at rest.
        spaceBody.velocity = spaceBody.velocity + new Vector2(vitesse, 0);
    }

    // Update is called once per frame
    void Update()
    {
        if (!chute)
        {
            // Releases are checked before presses, so a Z press and release in the same frame ends
            // with the upward push still applied.
            if (Input.GetKeyUp(KeyCode.Z))
            {
                avance();
            }

            if (Input.GetKeyUp(KeyCode.S))
            {

                avance();
            }

            if (Input.GetKeyDown(KeyCode.Z))
            {
                haut();
            }

            if (Input.GetKeyDown(KeyCode.S))
            {
                bas();
            }


        }

    }

    void haut()
    {
        spaceBody.velocity = spaceBody.velocity + new Vector2(0, moveY);
    }

    void bas()
    {
        spaceBody.velocity = spaceBody.velocity + new Vector2(0, -1 * moveY);
    }

    void avance()
    {
        spaceBody.velocity = new Vector2(vitesse, 0);
    }

    void OnTriggerEnter2D(Collider2D col)
    {
        if (col.gameObject.CompareTag("Chute") || col.gameObject.CompareTag("meteor"))
        {
            if (col.gameObject.CompareTag("meteor"))
            {
                chuteMetor = true;
            }
            chute = true;
            spaceBody.velocity = spaceBody.velocity + new Vector2(3, -3);
            gameObject.transform.Rotate(0, 0, 300);
        }

        if (col.gameObject.CompareTag("essence"))
        {
            essence = true;
        }

        if (col.gameObject.CompareTag("Controle"))
        {
            if (essence)
            {
                destroyMeteor = false;
            }
            else
            {
                destroyMeteor = true;
            }
        }
    }
}
