using UnityEngine;
using UnityEngine.UI;

public class updateNb : MonoBehaviour
{
    public Text myText;
    public GameObject before;
    public GameObject after;

    // Start is called before the first frame update
    void Start()
    {
        before.SetActive(true);
        after.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {
        // Refreshes the coin count every frame.
        myText.text = "" + data.coin;
        // At five coins the "before" object is swapped for the "after" object; it never swaps
        // back.
        if (data.coin == 5)
        {
            before.SetActive(false);
            after.SetActive(true);
        }
   
    }
}
