/*
 * Moves its object along its local up direction at speed units per second and rewrites a text mesh
 * every frame with a story that puts the player's name in capitals. Once the position's z exceeds
 * 44, it loads the next scene by build index and adds the pause scene on top.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
public class move : MonoBehaviour
{

    public float speed = 2.0f;

    public TextMesh myText;
    void Update()
    {
        Debug.Log(data.myName);
        // data.myName must be set before this runs, because ToUpper on a null name throws.
        myText.text ="L espace c'est bien mais c'est \nmoins bien que mon lit.\n \nIl y a pas tres longtemps,\n dans une galaxie un peu loin\n mais pas trop quand meme...\n\n Une periode de grands troubles et\n de guerres touche les mondes libres.\n L'empereur Taplatie livre une bataille\n contre l'union des republiques\n pour dominer le monde.\n\n Pendant ce temps, "+data.myName.ToUpper()+" un\n simple mecanicien de la planete RS - 685\n a capte un appel de la plus haute importance...\n\n Le filtre a huile au palladium de l'empereur\n est en panne, et lui seul possede la derniere\n piece en vente dans toute la galaxie...";

        Vector3 pos = transform.position;


        Vector3 velocity = transform.TransformDirection(0, 1, 0);


        pos += velocity * speed * Time.deltaTime;


        transform.position = pos;
        if (pos.z > 44)
        {

            SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex + 1);
            SceneManager.LoadScene("pause", LoadSceneMode.Additive);
        }
    }
}
