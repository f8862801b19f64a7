/*
 * Base of the xUnit test classes: its constructor puts the stub engine and the scripts' statics
 * back to a fresh ggj start, and its helpers build objects the way the scenes set them, report
 * trigger contacts, tap keys, list loaded scenes and compare vectors to three places.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;
using Object = UnityEngine.Object;

// The scripts keep their state in statics.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts clean: ggj loaded alone, time running, keys released, data's statics set back.</summary>
public abstract class Clean
{
    protected Clean()
    {
        foreach (KeyCode key in Enum.GetValues(typeof(KeyCode)))
        {
            // Release makes a held key up for one frame only; the frame below clears that, so no
            // key starts a test down, held or up.
            Engine.Release(key);
        }
        // A GameManager can outlive a Single load, as LevelTests expects of the first one, so any
        // left from an earlier test is destroyed before ggj loads.
        var kept = Object.FindObjectOfType<GameManager>();
        if (kept != null)
        {
            Object.Destroy(kept.gameObject);
        }
        SceneManager.LoadScene("ggj", LoadSceneMode.Single);
        Time.timeScale = 1f;
        // A zero-length frame starts whatever ggj built without moving Time.time.
        Engine.Frame(0);
        data.coin = 0;
        data.respawn = 1;
        data.lastVisited = data.newVisited = 0;
        data.myName = null;
        data.mort = data.dj = data.cle = data.piece = data.caisse = data.vis = data.scotch = data.sceau = false;
    }

    protected static GameObject Obj(string name, string tag = "Untagged")
    {
        var go = new GameObject(name) { tag = tag };
        // Unlike the example's Obj, every object here gets a Collider2D, so Touch never passes
        // null.
        go.AddComponent<Collider2D>();
        return go;
    }

    /// <summary>A contact reported on both objects, as physics would.</summary>
    protected static void Touch(GameObject a, GameObject b)
    {
        a.SendMessage("OnTriggerEnter2D", b.GetComponent<Collider2D>());
        b.SendMessage("OnTriggerEnter2D", a.GetComponent<Collider2D>());
    }

    protected static void Tap(KeyCode key)
    {
        Engine.Press(key);
        Engine.Frame(0.1f);
        Engine.Release(key);
    }

    protected static string[] Scenes() => Enumerable.Range(0, SceneManager.sceneCount).Select(i => SceneManager.GetSceneAt(i).name).ToArray();

    protected static PersoBehavior2 Player()
    {
        var perso = Obj("Joueur", "Joueur").AddComponent<PersoBehavior2>();
        perso.rb = perso.gameObject.AddComponent<Rigidbody2D>();
        perso.animator = perso.gameObject.AddComponent<Animator>();
        perso.panelDead = Obj("PanelDead");
        return perso;
    }

    protected static spaceComportement Ship()
    {
        var space = Obj("Vaisseau", "Player").AddComponent<spaceComportement>();
        space.spaceBody = space.gameObject.AddComponent<Rigidbody2D>();
        space.vitesse = 3;
        space.moveY = 2;
        return space;
    }

    protected static void Near(float x, float y, float z, Vector3 v)
    {
        // Rounds to three places before the exact tuple comparison, so 5.6f, which is not exact in
        // binary, still matches 5.6f.
        Assert.Equal((x, y, z), ((float)Math.Round(v.x, 3), (float)Math.Round(v.y, 3), (float)Math.Round(v.z, 3)));
    }
}
