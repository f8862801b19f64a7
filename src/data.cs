/*
 * Keeps game state in static fields, so it survives scene loads: coin count, respawn level number,
 * player name and several boolean switches. Other scripts read and write these fields directly.
 * The set method copies the input field's text into the shared name, and backup moves the respawn
 * level back to lastVisited.
 */
using UnityEngine;
using UnityEngine.UI;

public class data : MonoBehaviour
{
    public InputField field;
    public static int coin = 0;
    /// <summary>
    /// freeze.Respawn appends this number to "LevelScene", so 1 loads LevelScene1.
    /// </summary>
    public static int respawn = 1;
    public static int lastVisited = 0;
    public static int newVisited = 0;

    public static string myName;
    public static string MyName
    {
        get
        {
            return myName;
        }
        set
        {
            myName = value;
        }
    }

    public void set()
    {
        myName = field.text;
    }

    //Interrupteurs
    public static bool mort = false;
    public static bool dj = false;
    public static bool cle = false;
    public static bool piece = false;
    public static bool caisse = false;
    public static bool vis = false;
    public static bool scotch = false;
    public static bool sceau = false;
    //Interrupteurs

    public static bool Mort
    {
        get
        {
            return mort;
        }
        set
        {
            mort = value;
        }
    }

    public static int Coin
    {
        get
        {
            return coin;
        }
        set
        {
            coin = value;
        }
    }

    public static int Respawn
    {
        get
        {
            return respawn;
        }
        set
        {
            respawn = value;
        }
    }

    public static void add()
    {
        coin++;
    }

    public static void backup()
    {
        // With lastVisited still at its start value 0, respawn becomes 0.
        respawn = lastVisited;
    }
}
