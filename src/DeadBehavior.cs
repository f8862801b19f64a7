/*
 * Activates the assigned death panel when a collider tagged "Joueur" enters this trigger; nothing
 * in this class deactivates it again.
 */
using UnityEngine;

public class DeadBehavior : MonoBehaviour
{
    public GameObject UI;
    public GameObject PanelDead;

    void Start()
    {
        UI = GameObject.FindGameObjectWithTag("DeadText");
    }

    void OnTriggerEnter2D(Collider2D col)
    {
        if(col.gameObject.CompareTag("Joueur")){
           PanelDead.SetActive(true);
        }
    }
}
