/*
 * Sets data.mort when a collider tagged "Joueur" enters this trigger.
 */
using UnityEngine;

public class display : MonoBehaviour
{


    void OnTriggerEnter2D(Collider2D col)
    {
        if (col.CompareTag("Joueur"))
        {
            data.mort = true;
        }
    }
}
