/*
 * Drives the space-flight components one frame at a time and checks their results. Each test
 * builds a ship with Ship() and advances time with Engine.Frame, pressing or releasing keys along
 * the way. Touch stands in for collisions. The tests then assert velocities, flags, positions and
 * the scenes loaded.
 */
using UnityEngine;
using Xunit;

/// <summary>The space flight: the ship, fuel, meteors, camera and boundaries.</summary>
public class SpaceTests : Clean
{
    [Fact]
    public void Ship_FliesAndSteers_UntilAFallLocksIt()
    {
        // With no key held, a frame gives horizontal speed 3. Z adds +2 vertically, S gives -2,
        // and releasing a key returns vertical speed to 0.
        var space = Ship();
        var body = space.spaceBody;
        Engine.Frame(0);
        Assert.Equal(new Vector2(3, 0), body.velocity);
        Engine.Press(KeyCode.Z);
        Engine.Frame(0);
        Assert.Equal(new Vector2(3, 2), body.velocity);
        Engine.Release(KeyCode.Z);
        Engine.Frame(0);
        Assert.Equal(new Vector2(3, 0), body.velocity);
        Engine.Press(KeyCode.S);
        Engine.Frame(0);
        Assert.Equal(new Vector2(3, -2), body.velocity);

        // Touching a "Chute"-tagged object sets chute, leaves chuteMetor false, forces velocity to
        // (6,-5) and rotates the ship to 300 degrees.
        Touch(space.gameObject, Obj("Chute", "Chute"));
        Assert.True(space.chute);
        Assert.False(space.chuteMetor);
        Assert.Equal(new Vector2(6, -5), body.velocity);
        Assert.Equal(300f, space.transform.eulerAngles.z);
        Engine.Release(KeyCode.S);
        // Releasing S no longer changes velocity, so steering stays locked after the fall.
        Engine.Frame(0);
        Assert.Equal(new Vector2(6, -5), body.velocity);
    }

    /// <summary>
    /// Builds an object named "Meteor" tagged "meteor", linked to the ship, with vitesse -2. The
    /// first frame turns this into velocity (-2,0).
    /// </summary>
    static meteorComportement Meteor(spaceComportement space)
    {
        var meteor = Obj("Meteor", "meteor").AddComponent<meteorComportement>();
        meteor.SpaceCompo = space;
        meteor.meteorBody = meteor.gameObject.AddComponent<Rigidbody2D>();
        meteor.vitesse = -2;
        return meteor;
    }

    [Fact]
    public void ControlWithoutFuel_DestroysMeteors()
    {
        var space = Ship();
        var meteor = Meteor(space);
        Engine.Frame(0);
        Assert.Equal(new Vector2(-2, 0), meteor.meteorBody.velocity);
        // Reaching "Controle" without fuel sets destroyMeteor, and the next frame removes the
        // meteor, found by name.
        Touch(space.gameObject, Obj("Controle", "Controle"));
        Assert.True(space.destroyMeteor);
        Engine.Frame(0);
        Assert.Null(GameObject.Find("Meteor"));
    }

    [Fact]
    public void FuelIsPickedUp_AndMeteorsStayAtControl()
    {
        var space = Ship();
        Meteor(space);
        var fuel = Obj("Essence", "essence");
        fuel.AddComponent<essenceComportement>();
        Engine.Frame(0);
        // Touching fuel destroys it and sets essence, so the later Controle touch leaves
        // destroyMeteor false and the meteor survives.
        Touch(space.gameObject, fuel);
        Assert.Null(GameObject.Find("Essence"));
        Assert.True(space.essence);
        Touch(space.gameObject, Obj("Controle", "Controle"));
        Engine.Frame(0);
        Assert.False(space.destroyMeteor);
        Assert.NotNull(GameObject.Find("Meteor"));
    }

    /// <summary>
    /// Each case gives the touched tag, whether Controle is hit first, and the wreck view the
    /// camera should reach.
    /// </summary>
    [Theory]
    [InlineData("meteor", false, -24.5f, 24.5f)]
    [InlineData("Chute", true, 15.1f, 24.8f)]
    [InlineData("Chute", false, -4.7f, 44.9f)]
    public void Camera_FollowsThenShowsTheWreckThenLoadsLevel1(string tag, bool controlWithoutFuel, float x, float y)
    {
        var space = Ship();
        var camera = Obj("Main Camera").AddComponent<cameraComportement>();
        camera.perso = space.gameObject;
        camera.space = space;
        space.transform.position = new Vector3(2, 1, 0);
        Engine.Frame(0);
        // With the ship at (2,1), the camera sits at (9,0,-10): x plus 7, with y held at 0.
        Near(9, 0, -10, camera.transform.position);
        if (controlWithoutFuel)
        {
            Touch(space.gameObject, Obj("Controle", "Controle"));
        }
        Touch(space.gameObject, Obj("Zone", tag));
        // After two half-second frames the camera still follows. Another 1.5 s moves it to the
        // wreck view, 2 s more loads "ggj" alone, and a further 2 s loads level 1 with its overlay
        // scenes.
        Engine.Frame(0.5f);
        Engine.Frame(0.5f);
        Near(9, 0, -10, camera.transform.position);
        Engine.Frame(1.5f);
        Near(x, y, -10, camera.transform.position);
        Engine.Frame(2f);
        Assert.Equal(new[] { "ggj" }, Scenes());
        Engine.Frame(2f);
        Assert.Equal(new[] { "LevelScene1", "compteur", "pause", "Dead" }, Scenes());
    }

    [Fact]
    public void Edges_FollowTheShip_BottomLeavesAfterTheFall()
    {
        var space = Ship();
        var top = Obj("Haut").AddComponent<invisibleHaut>();
        top.perso = space.gameObject;
        var bottom = Obj("Bas").AddComponent<invisibleBas>();
        bottom.perso = space.gameObject;
        bottom.space = space;
        space.transform.position = new Vector3(4, 1, 0);
        Engine.Frame(0);
        // The edges track the ship's x, with the top at y 5.51 and the bottom at -5.5. After a
        // fall only the bottom jumps to (-100,-10).
        Near(4, 5.51f, -10, top.transform.position);
        Near(4, -5.5f, -10, bottom.transform.position);
        Touch(space.gameObject, Obj("Chute", "Chute"));
        Engine.Frame(0);
        Near(4, 5.51f, -10, top.transform.position);
        Near(-100, -10, -10, bottom.transform.position);
    }
}
