// The start: does the engine's part on the stand-in of stubs/UnityEngine. Each scene that loads gets its
// objects built as its scene file would, as blank placeholders; then the opening is played as a player would.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

// Build runs synchronously inside each load, Additive ones included, so it must be attached before
// the first load or ggj would come up with no objects.
SceneManager.sceneLoaded += (scene, mode) => Build(scene.name);
// Index 0 is the first scene path in EditorBuildSettings.asset; the steps below expect it to be
// ggj, the case that builds Menu.
SceneManager.LoadScene(0);
// AddComponent only called Awake; this frame runs Start on each component not yet started.
Engine.Frame(0.02f);

var menu = GameObject.Find("Menu");
var buttons = menu.GetComponent<swiitch>();
// Kept by reference: GameObject.Find skips inactive objects, so the panel could not be found again
// while it is hidden.
var controls = buttons.controlList;
menu.GetComponent<InputField>().text = "Alice";
menu.GetComponent<data>().set();
Console.WriteLine("ggj: the name field ends its edit, data.myName = " + data.myName);
buttons.Controls();
Console.WriteLine("ggj: Controls shows the panel: " + controls.activeSelf);
buttons.ControlsBack();
Console.WriteLine("ggj: ControlsBack hides it: " + !controls.activeSelf);
// Play leaves intro loaded alone, as MenuTests expects, and Build has made Texte during that load,
// so Find can see it.
buttons.Play();
Console.WriteLine("ggj: Play loads " + SceneManager.GetActiveScene().name);

var crawl = GameObject.Find("Texte");
Engine.Frame(0.5f);
// Index 13 of the text split at newlines is printed, trimmed; the frame before ran Start on the
// new move component.
Console.WriteLine("intro: the crawl reads \"" + crawl.GetComponent<TextMesh>().text.Split('\n')[13].Trim() + "\"");
// Ends only when the active scene stops being intro.
while (SceneManager.GetActiveScene().name == "intro")
{
    Engine.Frame(0.5f);
}
Console.WriteLine("intro: past z 44 the crawl loads " + Scenes());

var ship = GameObject.Find("Vaisseau");
var camera = GameObject.Find("Main Camera");
Engine.Frame(0.1f);
// Z reads as down in the next frame only and as held until Release, which makes it up for one
// frame.
Engine.Press(KeyCode.Z);
Engine.Frame(0.1f);
Console.WriteLine("espace: Z pressed, the ship's velocity is " + ship.GetComponent<Rigidbody2D>().velocity);
Engine.Release(KeyCode.Z);
Engine.Frame(0.1f);
Console.WriteLine("espace: Z released, velocity " + ship.GetComponent<Rigidbody2D>().velocity + ", camera at " + camera.transform.position);
// Both objects were built with colliders, so each side's OnTriggerEnter2D gets a non-null
// Collider2D of the other.
Touch(ship, GameObject.Find("Chute"));
Console.WriteLine("espace: the ship falls into the Chute zone, turned " + ship.transform.eulerAngles.z + " degrees");
Engine.Frame(0.1f);
// One 2 s frame carries Time.time past waits of up to 2 s in one go, though each due coroutine
// still steps only once per frame.
Engine.Frame(2f);
Console.WriteLine("espace: the camera shows the wreck from " + camera.transform.position);
while (SceneManager.GetActiveScene().name == "espace")
{
    Engine.Frame(0.1f);
}
Console.WriteLine("espace: 3 s later " + Scenes() + " are loaded");

var joueur = GameObject.Find("Joueur");
Engine.Frame(0.1f);
// Sol has no collider, so the ground contact goes out as a collision, each side getting a
// Collision2D of the other.
Touch(joueur, GameObject.Find("Sol"), "OnCollisionEnter2D");
Engine.Press(KeyCode.D);
Engine.Frame(0.1f);
Engine.Frame(0.1f);
Engine.Release(KeyCode.D);
Engine.Frame(0.1f);
Console.WriteLine("LevelScene1: walking right with D, the player reaches " + joueur.transform.position);
Engine.Press(KeyCode.Space);
Engine.Frame(0.1f);
Engine.Release(KeyCode.Space);
Console.WriteLine("LevelScene1: a jump from Sol, velocity " + joueur.GetComponent<Rigidbody2D>().velocity);
Touch(joueur, GameObject.Find("Checkpoint"));
Console.WriteLine("LevelScene1: the checkpoint stores " + UnityEngine.Object.FindObjectOfType<GameManager>().lastCheck);
Touch(joueur, GameObject.Find("cle"));
// Compteur is built only by the compteur case, so it exists only if that scene was loaded beside
// the level; this frame runs Start and Update on components added since the last one.
Engine.Frame(0.1f);
Console.WriteLine("LevelScene1: the key is picked, the counter shows " + GameObject.Find("Compteur").GetComponent<Text>().text);
Touch(joueur, GameObject.Find("Wall1to2"));
Console.WriteLine("LevelScene1: the door Wall1to2 loads " + Scenes());

// Reports a contact on both objects, as physics would.
static void Touch(GameObject a, GameObject b, string message = "OnTriggerEnter2D")
{
    // Triggers get the other's Collider2D, null when it has none; collisions get a fresh
    // Collision2D. The components of a receive first.
    a.SendMessage(message, message == "OnTriggerEnter2D" ? b.GetComponent<Collider2D>() : new Collision2D(b));
    b.SendMessage(message, message == "OnTriggerEnter2D" ? a.GetComponent<Collider2D>() : new Collision2D(a));
}

static string Scenes() => string.Join(", ", Enumerable.Range(0, SceneManager.sceneCount).Select(i => SceneManager.GetSceneAt(i).name));

static GameObject Obj(string name, string tag = "Untagged", bool collider = false)
{
    var go = new GameObject(name) { tag = tag };
    if (collider) go.AddComponent<Collider2D>();
    return go;
}

// Each scene's objects, with the names, tags and fields that its scene file sets.
static void Build(string scene)
{
    // Scenes with no case here, such as SampleScene, load with no objects.
    switch (scene)
    {
        case "ggj":
            var menu = Obj("Menu");
            // AddComponent calls Awake at once, before these fields are set; they are in place by
            // Start, which waits for the next frame.
            menu.AddComponent<data>().field = menu.AddComponent<InputField>();
            menu.AddComponent<swiitch>().controlList = Obj("Controles");
            break;
        case "intro":
            var texte = Obj("Texte");
            texte.transform.eulerAngles = new Vector3(60, 0, 0);
            texte.AddComponent<move>().myText = texte.AddComponent<TextMesh>();
            break;
        case "espace":
            var space = Obj("Vaisseau", "Player", true).AddComponent<spaceComportement>();
            space.spaceBody = space.gameObject.AddComponent<Rigidbody2D>();
            space.vitesse = 3;
            space.moveY = 2;
            var camera = Obj("Main Camera").AddComponent<cameraComportement>();
            camera.perso = space.gameObject;
            camera.space = space;
            Obj("Chute", "Chute", true);
            break;
        case "LevelScene1":
            var perso = Obj("Joueur", "Joueur", true).AddComponent<PersoBehavior2>();
            perso.rb = perso.gameObject.AddComponent<Rigidbody2D>();
            perso.animator = perso.gameObject.AddComponent<Animator>();
            perso.panelDead = Obj("PanelDead");
            Obj("Sol", "Sol");
            Obj("GM", "GM").AddComponent<GameManager>();
            // Set after AddComponent, so the checkpoint's Awake sees the origin and its Start will
            // see (2, 0, 0).
            Obj("Checkpoint", collider: true).AddComponent<Checkpoints>().transform.position = new Vector3(2, 0, 0);
            var cle = Obj("cle", collider: true);
            cle.AddComponent<PieceBehavior>().item = cle;
            Obj("cleSound").AddComponent<AudioSource>();
            Obj("Wall1to2", collider: true).AddComponent<Wall1to2>();
            break;
        case "compteur":
            var nb = Obj("Compteur").AddComponent<updateNb>();
            nb.myText = nb.gameObject.AddComponent<Text>();
            nb.before = Obj("before");
            nb.after = Obj("after");
            break;
        case "pause":
            var pause = Obj("Pause").AddComponent<pause>();
            pause.menuA = Obj("PauseMenuA");
            pause.menuB = Obj("PauseMenuB");
            break;
        case "Dead":
            var freeze = Obj("Dead").AddComponent<freeze>();
            freeze.menuA = Obj("DeadMenuA");
            freeze.menuB = Obj("DeadMenuB");
            break;
    }
}
