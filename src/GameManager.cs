/*
 * Keeps the first GameManager alive across scene loads to hold the last checkpoint position; any
 * later duplicate destroys itself in Awake.
 */
using UnityEngine;

public class GameManager : MonoBehaviour
{
    private static GameManager instance;

    public Vector2 lastCheck;

    void Awake()
{
    if (instance == null){
        instance = this;
        DontDestroyOnLoad(instance);
    }
    else{
        Destroy(gameObject);
    }
}
}
