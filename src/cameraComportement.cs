/*
 * Follows the character horizontally until the spaceComportement in space reports a fall. It then
 * picks one of three fixed camera views from that object's flags. Through coroutines started every
 * frame, it moves to that view 1.5 seconds later and reloads LevelScene1 with compteur, pause and
 * Dead after 3 more seconds.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class cameraComportement : MonoBehaviour
{
    // Start is called before the first frame update

    public GameObject perso;
    public spaceComportement space = new spaceComportement();
    IEnumerator wait;
    /// <summary>
    /// Stays 0 until a fall is seen and keeps its last value afterwards, since no branch resets it.
    /// </summary>
    int choix;

    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        if (!space.chute)
        {
            transform.position = new Vector3(perso.transform.position.x + 7, 0, -10);
        }
        // A meteor hit sets both chuteMetor and chute, so it is tested first; 2 needs a fall with
        // destroyMeteor set, and 3 covers any other fall.
        if (space.chuteMetor)
        {
            choix = 1;
        }
        else if (space.chute && space.destroyMeteor)
        {
            choix = 2;
        }
        else if (space.chute)
        {
            choix = 3;
        }
        wait = AttendrePuisEnd(choix);
        StartCoroutine(wait);
    }

    IEnumerator AttendrePuisEnd(int choix)
    {
        yield return new WaitForSeconds(1.5f);
        if (choix == 1)
        {
            chuteMeteor();
        }
        else if (choix == 2)
        {
            chuteEssence();
        }
        else if (choix == 3)
        {
            chute();
        }
        if (choix != 0)
        {
            yield return new WaitForSeconds(3);
            SceneManager.LoadScene("LevelScene1", LoadSceneMode.Single);
            SceneManager.LoadScene("compteur", LoadSceneMode.Additive);
            SceneManager.LoadScene("pause", LoadSceneMode.Additive);
            SceneManager.LoadScene("Dead", LoadSceneMode.Additive);
        }
    }

    void chuteMeteor()
    {
        transform.position = new Vector3(-24.5f, 24.5f, -10);
    }

    void chuteEssence()
    {
        transform.position = new Vector3(15.1f, 24.8f, -10);
    }
    void chute()
    {
        transform.position = new Vector3(-4.7f, 44.9f, -10);
    }
}
