/*
 * Checks scenery scripts against a bare scene that holds one tagged Player with a Collider2D and a
 * Rigidbody2D. Each test adds a script on a named object, gives it an Animator on that same object
 * and steps the engine. It then sends trigger messages from the Player and checks animator flags,
 * velocity, rotation and which objects can still be found.
 */
using UnityEngine;
using Xunit;

public class SceneryTests : SceneTest
{
    Rigidbody2D player;

    /// <summary>
    /// This runs after the base constructor has reset the engine, so this Player is the only one in
    /// the scene. Touch passes its Collider2D as the other collider by default.
    /// </summary>
    public SceneryTests()
    {
        GameObject playerObject = new GameObject("Player") { tag = "Player" };
        playerObject.AddComponent<Collider2D>();
        player = playerObject.AddComponent<Rigidbody2D>();
    }

    static T Add<T>(string name) where T : MonoBehaviour, new()
    {
        return new GameObject(name).AddComponent<T>();
    }

    /// <summary>
    /// This finds an object that already exists, so it must run after Add has created it. In an
    /// assignment like the one below, C# evaluates the Add call on the left before this call on the
    /// right.
    /// </summary>
    static Animator Animator(string name)
    {
        return GameObject.Find(name).AddComponent<Animator>();
    }

    [Fact]
    public void TrampolinePushesThePlayerUp()
    {
        Add<TrampolineJump>("Trampoline").trampoline = Animator("Trampoline");
        Engine.Step();

        Touch("Trampoline");
        Assert.Equal(80f, player.velocity.y, 3);
        Assert.True(Find<Animator>("Trampoline").GetBool("OnT"));
        Touch("Trampoline", message: "OnTriggerExit2D");
        Assert.False(Find<Animator>("Trampoline").GetBool("OnT"));
    }

    [Fact]
    public void SceneryMovesOnContactAndByFrame()
    {
        Add<GrassMoveScript>("Grass").Grass1 = Animator("Grass");
        Add<MovingGroundLvl6>("Ground").movingPlatform = Animator("Ground");
        Add<RotatingPlate>("Plate").rotatingPlatform = Animator("Plate");
        Add<ElvatorGoingDown>("Elevator").Elvator = Animator("Elevator");
        Add<RotatingCube>("Cube");
        RotatingWorld world = Add<RotatingWorld>("World");
        world.LeverAnimation = Animator("World");
        Engine.Step(2);
        Assert.Equal(14f, GameObject.Find("Cube").transform.eulerAngles.z);
        // The world is expected to stay at zero until the lever is pressed, while the cube turns
        // with frames alone.
        Assert.Equal(0f, world.transform.eulerAngles.z);

        foreach (string name in new[] { "Grass", "Ground", "Plate", "Elevator" })
            Touch(name);
        world.LeverIsPressed();
        Engine.Step(10);
        Assert.True(Find<Animator>("Grass").GetBool("enteredGrass"));
        Assert.True(Find<Animator>("Ground").GetBool("Entered"));
        Assert.True(Find<Animator>("Plate").GetBool("Entered"));
        Assert.True(Find<Animator>("Elevator").GetBool("Entered"));
        Assert.True(Find<Animator>("World").GetBool("LeverClicked"));
        Assert.Equal(1f, world.transform.eulerAngles.z, 3);

        Touch("Grass", message: "OnTriggerExit2D");
        Touch("Ground", message: "OnTriggerExit2D");
        // After StopRotating and one more step, the angle is expected to hold at 1.
        world.StopRotating();
        Engine.Step();
        Assert.True(Find<Animator>("Grass").GetBool("exitedGrass"));
        Assert.False(Find<Animator>("Grass").GetBool("enteredGrass"));
        Assert.False(Find<Animator>("Ground").GetBool("Entered"));
        Assert.Equal(1f, world.transform.eulerAngles.z, 3);
    }

    [Fact]
    public void TriggersHideTheLanternAndTheStartText()
    {
        new GameObject("Lantern") { tag = "Lantern" };
        new GameObject("StartText") { tag = "Text1" };
        Add<LanternTurnOff>("LanternSwitch");
        Add<StartTextTurnOff>("TextSwitch");
        Engine.Step();

        Touch("LanternSwitch");
        Touch("TextSwitch");
        Assert.False(Shown("Lantern"));
        Assert.False(Shown("StartText"));
    }
}
