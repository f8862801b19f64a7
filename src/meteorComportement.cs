using UnityEngine;

public class meteorComportement : MonoBehaviour
{
    public spaceComportement SpaceCompo = new spaceComportement();
    public Rigidbody2D meteorBody;
    public float vitesse;
    // Start is called before the first frame update
    void Start()
    {

        // The horizontal push is added once at start; the sign of vitesse sets the direction.
        meteorBody.velocity = meteorBody.velocity + new Vector2(vitesse, 0);
    }

    // Update is called once per frame
    void Update()
    {
        // Removed once the ship has passed control without fuel.
        if (SpaceCompo.destroyMeteor)
        {
            Destroy(this.gameObject);
        }
    }
}
