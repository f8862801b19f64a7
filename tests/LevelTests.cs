/*
 * xUnit tests of the platform-level scripts, each scene rebuilt by hand with Clean's helpers:
 * walking and dashing, jumps, spawn points, doors, pickups, checkpoints, the GameManager, death
 * and respawn, the exit, the camera, parallax and spinning decor. Most tests run a first frame so
 * Start has run before any contact or key. Zero-length frames leave Time.deltaTime at 0, so
 * nothing scaled by it and no body velocity moves anything in them.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

/// <summary>The platform levels: the player, doors, items, checkpoints, death, exit, camera and decor.</summary>
public class LevelTests : Clean
{
    [Fact]
    public void Player_WalksFlipsAndDashes()
    {
        var perso = Player();
        // Start is expected to face the player with a y turn of 180.
        Engine.Frame(0);
        Assert.Equal(180f, perso.transform.eulerAngles.y);
        Engine.Press(KeyCode.D);
        // Two zero-length frames with D held; the expected x of 2 cannot come from Time.deltaTime
        // or body velocity, since both give no motion at zero seconds.
        Engine.Frame(0);
        Engine.Frame(0);
        Near(2, 0, 0, perso.transform.position);
        Assert.Equal(0f, perso.transform.eulerAngles.y);
        Assert.Equal(1f, perso.animator.GetFloat("Speed"));
        Engine.Release(KeyCode.D);
        Engine.Frame(0);
        Assert.Equal(0f, perso.animator.GetFloat("Speed"));
        // One 0.1 s tap of E is expected to carry the player from x 2 to 42; Q then brings it back
        // to 41 and turns it round.
        Tap(KeyCode.E);
        Near(42, 0, 0, perso.transform.position);
        Tap(KeyCode.Q);
        Near(41, 0, 0, perso.transform.position);
        Assert.Equal(180f, perso.transform.eulerAngles.y);
    }

    [Fact]
    public void Jumps_SecondOnlyAfterThePickup_NeverAThird_LandingRestores()
    {
        var perso = Player();
        var sol = Obj("Sol", "Sol");
        Engine.Frame(0);
        perso.gameObject.SendMessage("OnCollisionEnter2D", new Collision2D(sol));
        Tap(KeyCode.Space);
        Assert.True(perso.animator.GetBool("isJumping"));
        perso.gameObject.SendMessage("OnCollisionExit2D", new Collision2D(sol));
        // Off the ground before the pickup, Space adds nothing: velocity stays at the first jump's
        // 4.01, which the gravity-free stub body never lowers.
        Tap(KeyCode.Space);
        Assert.Equal(4.01f, perso.rb.velocity.y);
        Touch(perso.gameObject, Obj("Bonus", "DoubleJump"));
        // After DoubleJump the expected velocity rises from 4.01 to 8.02 over two taps, nothing
        // being taken off between them.
        Tap(KeyCode.Space);
        Tap(KeyCode.Space);
        Assert.Equal(8.02f, perso.rb.velocity.y);
        // Landing clears isJumping; two taps after leaving the ground again take velocity from
        // 8.02 to 16.04, compared to three places.
        perso.gameObject.SendMessage("OnCollisionEnter2D", new Collision2D(sol));
        Assert.False(perso.animator.GetBool("isJumping"));
        perso.gameObject.SendMessage("OnCollisionExit2D", new Collision2D(sol));
        Tap(KeyCode.Space);
        Tap(KeyCode.Space);
        Assert.Equal(16.04f, perso.rb.velocity.y, 3);
    }

    [Fact]
    public void Spawn_FollowsTheDoorTaken()
    {
        // Coming into level 2 from level 3, the player is expected to start at (5.6, -3).
        data.lastVisited = 3;
        data.newVisited = 2;
        var perso = Player();
        Engine.Frame(0);
        Near(5.6f, -3, 0, perso.transform.position);
    }

    [Fact]
    public void Door_LoadsTheLevelWithOverlays_AndRecordsTheVisit()
    {
        var door = Obj("Mur");
        // Wall2to5 is expected to record 2 as lastVisited and 5 as newVisited and to load
        // LevelScene5 with the compteur, pause and Dead overlays, in that load order.
        door.AddComponent<Wall2to5>();
        Touch(Player().gameObject, door);
        Assert.Equal(new[] { "LevelScene5", "compteur", "pause", "Dead" }, Scenes());
        Assert.Equal((2, 5), (data.lastVisited, data.newVisited));
        door = Obj("Mur");
        door.AddComponent<Wall7to8>();
        Touch(Player().gameObject, door);
        Assert.Equal((7, 8), (data.lastVisited, data.newVisited));
    }

    [Fact]
    public void Item_CountsPlaysFlagsAndSetsRespawn()
    {
        data.newVisited = 4;
        var sound = Obj("SceauSound").AddComponent<AudioSource>();
        var holder = Obj("Support");
        holder.AddComponent<PieceBehavior>().item = Obj("sceau");
        Engine.Frame(0);
        Assert.NotNull(GameObject.Find("sceau"));
        // One touch is expected to add a coin, play SceauSound, set data.sceau, copy newVisited 4
        // into respawn and take the holder out of the scene at once.
        Touch(Player().gameObject, holder);
        Assert.Equal(1, data.coin);
        Assert.True(sound.isPlaying);
        Assert.True(data.sceau);
        Assert.Equal(4, data.respawn);
        Assert.Null(GameObject.Find("Support"));
    }

    [Fact]
    public void Star_PlaysSetsPieceAndGoes()
    {
        var sound = Obj("DoubleSound").AddComponent<AudioSource>();
        var star = Obj("Etoile");
        star.AddComponent<EtoileBehavior>();
        Engine.Frame(0);
        Touch(Player().gameObject, star);
        Assert.True(sound.isPlaying);
        Assert.True(data.piece);
        Assert.Null(GameObject.Find("Etoile"));
    }

    [Fact]
    public void Collected_AreRemovedAtStart()
    {
        // With both flags already set, the key and the star are expected to be gone by the end of
        // the first frame.
        data.cle = data.piece = true;
        Obj("Support").AddComponent<PieceBehavior>().item = Obj("cle");
        Obj("Etoile").AddComponent<EtoileBehavior>();
        Engine.Frame(0);
        Assert.Null(GameObject.Find("cle"));
        Assert.Null(GameObject.Find("Etoile"));
    }

    [Fact]
    public void Checkpoint_StoresItsPoint_RRespawnsThere()
    {
        var gm = Obj("GM", "GM").AddComponent<GameManager>();
        var perso = Player();
        var checkpoint = Obj("Checkpoint");
        checkpoint.AddComponent<Checkpoints>();
        checkpoint.transform.position = new Vector3(7, 2, 0);
        Engine.Frame(0);
        Touch(perso.gameObject, checkpoint);
        Assert.Equal(new Vector2(7, 2), gm.lastCheck);
        Assert.Null(GameObject.Find("Checkpoint"));
        // The panel is shown as after a death; R is expected to move the player to the stored
        // point and hide the panel.
        perso.panelDead.SetActive(true);
        Tap(KeyCode.R);
        Near(7, 2, 0, perso.transform.position);
        Assert.False(perso.panelDead.activeSelf);
    }

    [Fact]
    public void GameManager_FirstSurvivesLoads_CopiesDestroyThemselves()
    {
        Obj("GM", "GM").AddComponent<GameManager>().lastCheck = new Vector2(1, 1);
        // No frame runs between AddComponent and Find, so the copy is gone from within its Awake,
        // and the tag search then finds the first GameManager with its lastCheck kept across the
        // load.
        SceneManager.LoadScene("LevelScene2");
        Obj("GM copie", "GM").AddComponent<GameManager>();
        Assert.Null(GameObject.Find("GM copie"));
        Assert.Equal(new Vector2(1, 1), GameObject.FindGameObjectWithTag("GM").GetComponent<GameManager>().lastCheck);
    }

    [Fact]
    public void Death_ShowsPanelFreezes_RespawnReloadsTheBackupLevel()
    {
        var text = Obj("Texte", "DeadText");
        var panel = Obj("PanelDead");
        panel.SetActive(false);
        var trap = Obj("Piege").AddComponent<DeadBehavior>();
        trap.PanelDead = panel;
        var fall = Obj("Vide");
        fall.AddComponent<display>();
        var dead = Obj("Dead").AddComponent<freeze>();
        dead.menuA = Obj("A");
        dead.menuB = Obj("B");
        var perso = Player().gameObject;
        Engine.Frame(0.1f);
        Assert.Same(text, trap.UI);
        Touch(perso, trap.gameObject);
        Assert.True(panel.activeSelf);
        // Falling into Vide, then one frame, is expected to show both Dead menus and stop time
        // with timeScale 0.
        Touch(perso, fall);
        Engine.Frame(0.1f);
        Assert.True(dead.menuA.activeSelf && dead.menuB.activeSelf);
        Assert.Equal(0f, Time.timeScale);

        data.lastVisited = 3;
        // With backup taken at lastVisited 3, Respawn is expected to reload LevelScene3 with its
        // overlays, hide the menus, restore timeScale 1 and clear data.mort.
        data.backup();
        dead.Respawn();
        Assert.Equal(new[] { "LevelScene3", "compteur", "pause", "Dead" }, Scenes());
        Assert.False(dead.menuA.activeSelf || dead.menuB.activeSelf);
        Assert.Equal(1f, Time.timeScale);
        Assert.False(data.mort);
    }

    [Fact]
    public void Exit_NeedsExactlyFiveCoins()
    {
        var exit = Obj("Sortie");
        exit.AddComponent<trigger>();
        var perso = Player().gameObject;
        // Four coins leave ggj loaded; five load SampleScene alone.
        data.coin = 4;
        Touch(perso, exit);
        Assert.Equal(new[] { "ggj" }, Scenes());
        data.coin = 5;
        Touch(perso, exit);
        Assert.Equal(new[] { "SampleScene" }, Scenes());
    }

    [Fact]
    public void Camera_FollowsTheCharacter()
    {
        var perso = Obj("Joueur");
        perso.transform.position = new Vector3(3, 2, 0);
        var camera = Obj("Camera").AddComponent<CameraBehavior>();
        camera.charact = perso;
        Engine.Frame(0);
        // From (3, 2) the camera is expected at (8.5, 0, -10): 5.5 ahead in x, y at 0 and z at
        // -10.
        Near(8.5f, 0, -10, camera.transform.position);
    }

    [Fact]
    public void Parallax_MovesWithTheCamera_LeapsPastItsEnd()
    {
        var camera = Obj("Camera");
        var layer = Obj("Fond");
        layer.transform.position = new Vector3(1, 2, 3);
        layer.AddComponent<SpriteRenderer>().bounds = new Bounds { size = new Vector3(10, 5, 0) };
        var paralax = layer.AddComponent<Paralax>();
        paralax.cam = camera;
        paralax.paralaxIntensity = 0.5f;
        Engine.Frame(0);
        // At camera x 20 the expected x 11 equals the start 1 plus intensity 0.5 times 20; the
        // layer is 10 wide, and after two frames with the camera at 22 it is expected to have
        // leapt to 31.
        camera.transform.position = new Vector3(20, 0, 0);
        Engine.Frame(0);
        Near(11, 2, 3, layer.transform.position);
        camera.transform.position = new Vector3(22, 0, 0);
        Engine.Frame(0);
        Engine.Frame(0);
        Near(31, 2, 3, layer.transform.position);
    }

    [Fact]
    public void Decor_SpinsAboutZAndY()
    {
        var wheel = Obj("Roue").AddComponent<autoRotate>();
        var propeller = Obj("Helice").AddComponent<autoRotate1>();
        // Both are expected at 335 after one half-second frame; the stub's Rotate wraps into 0 to
        // 360, so for example a turn of -25 reads 335.
        Engine.Frame(0.5f);
        Assert.Equal(335f, wheel.transform.eulerAngles.z);
        Assert.Equal(335f, propeller.transform.eulerAngles.y);
    }
}
