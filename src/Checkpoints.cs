/*
 * Records this checkpoint's position in GameManager.lastCheck when a "Joueur"-tagged collider
 * enters, then destroys itself so it triggers only once.
 */
using UnityEngine;

public class Checkpoints : MonoBehaviour
{
    public GameManager GM;

    void Start()
    {
        GM = GameObject.FindGameObjectWithTag("GM").GetComponent<GameManager>();
    }

    void OnTriggerEnter2D(Collider2D col)
    {
        if(col.CompareTag("Joueur")){
            GM.lastCheck = transform.position;
            Destroy(gameObject);
        }
    }
}
