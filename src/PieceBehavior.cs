/*
 * Handles one collectible whose kind comes from the item object's name: "cle", "sceau", "caisse",
 * "vis" or "scotch". At Start the item is removed if its data flag is already set. On contact with
 * "Joueur" it calls data.add, plays the matching sound source found by name, sets the flag, copies
 * data.newVisited into data.respawn and destroys this object. A name outside the five kinds still
 * calls data.add and destroys this object.
 */
using UnityEngine;

public class PieceBehavior : MonoBehaviour
{    // Start is called before the first frame update

    public GameObject item;

    void Start()
    {
        print("go" + item.name);
        // Any other name matches no case, so the item stays even when its scene is revisited.
        switch(item.name){
            case "cle":
                if(data.cle)
                    Destroy(item);
            break ;
            case "sceau":
                if(data.sceau)
                    Destroy(item);
            break ;
            case "caisse":
                if(data.caisse)
                    Destroy(item);
            break ;
            case "vis":
                if(data.vis)
                    Destroy(item);
            break ;
            case "scotch":
                if(data.scotch)
                    Destroy(item);
            break ;
        }

    }

    void OnTriggerEnter2D(Collider2D col)
    {
        if(col.gameObject.CompareTag("Joueur")){
            data.add();
            switch(item.name){
            case "cle":
                GameObject.Find("cleSound").GetComponent<AudioSource>().Play();
                data.cle = true;
                data.respawn = data.newVisited;
            break ;
            case "sceau":
                GameObject.Find("SceauSound").GetComponent<AudioSource>().Play();
                data.sceau = true;
                data.respawn = data.newVisited;
            break ;
            case "caisse":
                GameObject.Find("caisseSound").GetComponent<AudioSource>().Play();
                data.caisse = true;
                data.respawn = data.newVisited;
            break ;
            case "vis":
                GameObject.Find("SoundVis").GetComponent<AudioSource>().Play();
                data.vis = true;
                data.respawn = data.newVisited;
            break ;
            case "scotch":
                GameObject.Find("ScotchSound").GetComponent<AudioSource>().Play();
                data.scotch = true;
                data.respawn = data.newVisited;
            break ;
            }
            Destroy(gameObject);
        }
    }
}
