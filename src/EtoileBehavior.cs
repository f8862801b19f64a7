/*
 * Pickup that plays the DoubleSound source and sets data.piece when "Joueur" touches it; while
 * that flag stays set, a later copy destroys itself in Start.
 */
using UnityEngine;

public class EtoileBehavior : MonoBehaviour
{
    void Start()
    {
        if(data.piece){
            Destroy(gameObject);
        }
    }

    void OnTriggerEnter2D(Collider2D col)
    {
        if(col.gameObject.CompareTag("Joueur")){
            GameObject.Find("DoubleSound").GetComponent<AudioSource>().Play();
            data.piece = true;
            Destroy(gameObject);
        }
    }
}
