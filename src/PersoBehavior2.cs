/*
 * Player controller: Q and D shift the transform directly, space jumps through the Rigidbody2D, E
 * dashes and R returns to GameManager.lastCheck. Start chooses the entry point from
 * data.lastVisited and data.newVisited, and "Sol" collisions track ground contact and reset the
 * jump count.
 */
using UnityEngine;

public class PersoBehavior2 : MonoBehaviour
{
    public Rigidbody2D rb;
    public float speed = 1.0f;
    public float jumph = 4.01f;
    public GameObject panelDead;
    /// <summary>
    /// Jumps left, reset to 2 on landing: a ground jump takes it to 1, an air jump to 0, and the
    /// compt != 0 check then refuses further air jumps.
    /// </summary>
    private int compt = 2;
    public Animator animator;
    bool estAuSol;
    bool DJRestant;
    /// <summary>
    /// 0 at first, 1 after a frame with Q held, 2 after one with D held; a change of held key flips
    /// the sprite 180 degrees.
    /// </summary>
    int lastEntry;
    Vector3 lastMoveDir;
    private GameManager gm;

    // Use this for initialization
    void Start()
    {
        gm = FindObjectOfType<GameManager>();
        this.gameObject.transform.Rotate(0, -180, 0);
        // The pairs come from the wall triggers; e.g. arriving in scene 6 from 3 starts at (-1.4,
        // 4.25), and any unlisted pair keeps the position set in the scene.
        if(data.lastVisited == 3 && data.newVisited == 6) {
            transform.position = new Vector3(-1.4f, 4.25f, 0f);
        }
        else if(data.lastVisited == 5 && data.newVisited == 6) {
            transform.position = new Vector3(7.8f, 0.6f, 0f);
        }
        else if(data.lastVisited == 5 && data.newVisited == 3) {
            transform.position = new Vector3(8.2f, -0.5f, 0f);
        }
        else if(data.lastVisited == 6 && data.newVisited == 3) {
            transform.position = new Vector3(5f, -3.2f, 0f);
        }
        else if(data.lastVisited == 3 && data.newVisited == 2) {
            transform.position = new Vector3(5.6f, -3.0f, 0f);
        }
        else if(data.lastVisited == 4 && data.newVisited == 2) {
            transform.position = new Vector3(6.8f, 4.0f, 0f);
        }
        else if(data.lastVisited == 6 && data.newVisited == 5) {
            transform.position = new Vector3(-2f, -3.85f, 0f);
        }
        else if(data.lastVisited == 9 && data.newVisited == 8){
            transform.position = new Vector3(0, 3.3f, 0f);
        }
    }
	
    // Update is called once per frame, view frequency of update is depending on the fps of the device
    void Update()
    {
        Vector3 tmpForce;
        tmpForce = new Vector3(0, 0, 0);
		// Left
        if (Input.GetKey(KeyCode.Q)){
            if (lastEntry != 1){
                this.gameObject.transform.Rotate(0, -180, 0);
            }
            tmpForce.x -= speed;
            lastMoveDir = tmpForce;
            animator.SetFloat("Speed", Mathf.Abs(speed));
            lastEntry = 1;
        }
        if (Input.GetKeyUp(KeyCode.Q)){
            animator.SetFloat("Speed", 0);
        }
		// Right
        if (Input.GetKey(KeyCode.D)){
            if (lastEntry != 2){
                this.gameObject.transform.Rotate(0, -180, 0);
            }
            tmpForce.x += speed;
            lastMoveDir = tmpForce;
            animator.SetFloat("Speed", Mathf.Abs(speed));
            lastEntry = 2;
        }
        if (Input.GetKeyUp(KeyCode.D)){
            animator.SetFloat("Speed", 0);
        }


        if (Input.GetKeyDown("space") && estAuSol){
            Jump();
        }
        // Jump max two times
        if (Input.GetKeyDown("space") && !estAuSol && data.dj && DJRestant && compt != 0){
            Jump();
        }
        transform.position += tmpForce;


        if(Input.GetKeyDown(KeyCode.E)){
            float DashForce = 40f;
            transform.position += lastMoveDir * DashForce;
        } 

        if(Input.GetKeyDown(KeyCode.R)){
            // lastCheck is a Vector2, so the respawn puts z at 0; the death panel is hidden at the
            // same time.
            transform.position = gm.lastCheck;
            panelDead.SetActive(false);  
        }
       
    }

    void Jump()
    {
        animator.SetBool("isJumping", true);
        // Adds to the current velocity, so an air jump while falling at -3 with jumph 4.01 leaves
        // only about 1 upward.
        rb.velocity += new Vector2(0, jumph);
        compt = compt - 1;
    }

    void OnCollisionEnter2D(Collision2D col)
    {
        if (col.gameObject.CompareTag("Sol")){
            estAuSol = true;
            animator.SetBool("isJumping", false);
            animator.Play("Stickman_Walk");
            DJRestant = true;
            compt = 2;

        }
    }

    void OnCollisionExit2D(Collision2D col)
    {
        if (col.gameObject.CompareTag("Sol")){
            // Leaving any "Sol" collider clears the flag, even while another ground collider is
            // still touched.
            estAuSol = false;
        }
    }

    void OnTriggerEnter2D(Collider2D col)
    {
        if(col.gameObject.CompareTag("DoubleJump")){
            data.dj = true;
            DJRestant = true;
        }
    }
}
