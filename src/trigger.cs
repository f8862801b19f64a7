/*
 * Loads SampleScene when an object tagged Joueur enters this trigger while data.coin is exactly 5.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class trigger : MonoBehaviour
{
    private void OnTriggerEnter2D(Collider2D col)
    {
        if (col.gameObject.CompareTag("Joueur") && data.coin == 5)
        {
            SceneManager.LoadScene("SampleScene", LoadSceneMode.Single);
        }
    }
}   
