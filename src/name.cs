/*
 * Fills the assigned Text at start with a message containing data.myName.
 */
using UnityEngine;
using UnityEngine.UI;

public class name : MonoBehaviour
{
    public Text myText;

    void Start()
    {
        myText.text = "Vas-y rejoue " + data.myName + " ! (t'es beau aujourd'hui)";
    }
}
