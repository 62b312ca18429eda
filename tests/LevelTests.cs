/*
 * These tests check Level01's rules on a scene built by Scenes: the timer and best times, running,
 * jumping, mana pickups, dash, shield, and death by spike. Each test starts from a freshly loaded
 * level that has run one frame, then drives the scripts with clicks, touches and counted frames.
 * Expected values come from frames of 0.02 scaled seconds, so 50 frames make one second. Mana is
 * counted in pickups of 10 each.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.CrossPlatformInput;
using Xunit;

public class LevelTests : SceneTest
{
    PlayerController player;
    ManaInternal mana;
    ScoreScript score;
    Rigidbody2D body;
    int manaTaken;

    public LevelTests()
    {
        Scenes.Load("Level01");
        // This single frame runs every Start, for example so the health manager finds the player
        // before any touch.
        Engine.Step();
        player = Find<PlayerController>("Player");
        mana = Find<ManaInternal>("HealthManager");
        score = Find<ScoreScript>("Score");
        body = Find<Rigidbody2D>("Player");
    }

    void TakeMana(int count)
    {
        for (int n = 0; n < count; n++)
            Touch("Mana" + ++manaTaken);
        Engine.Step();
    }

    void HoldRight()
    {
        CrossPlatformInputManager.SetAxis("Horizontal", 1);
        player.RightArrowClicked();
        Engine.Step();
    }

    [Fact]
    public void TimerGrowsEachFrameAndFinishSavesTheBest()
    {
        // These 49 frames plus the constructor's one make 50 frames of 0.02, which shows as
        // "1.00".
        Engine.Step(49);
        Assert.Equal("1.00", Find<Text>("ScoreText").text);

        score.LevelFinished();
        Assert.Equal(1f, PlayerPrefs.GetFloat("scoreForLevel1"), 3);
    }

    [Fact]
    public void FirstRunSeedsEveryBestThenSkips()
    {
        // Loading the level for the first time seeds every best time with 1000 and sets RunOnce to
        // 200.
        Assert.Equal(1000f, PlayerPrefs.GetFloat("scoreForLevel10"));
        Assert.Equal(200f, PlayerPrefs.GetFloat("RunOnce"));

        PlayerPrefs.SetFloat("scoreForLevel1", 42);
        // The reload leaves the 42 in place, because RunOnce is already set.
        Scenes.Load("Level01");
        Assert.Equal(42f, PlayerPrefs.GetFloat("scoreForLevel1"));
    }

    [Fact]
    public void SlowerFinishKeepsTheBest()
    {
        PlayerPrefs.SetFloat("scoreForLevel1", 0.5f);
        Scenes.Load("Level01");
        // After 50 frames the time is about 1.0, which is slower than the saved 0.5, so the best
        // time stays.
        Engine.Step(50);

        Find<ScoreScript>("Score").LevelFinished();
        Assert.Equal(0.5f, PlayerPrefs.GetFloat("scoreForLevel1"));
    }

    [Fact]
    public void TimerStandsStillWhilePausedAndAfterTheFinish()
    {
        score.PauseMenuOn();
        Engine.Step(10);
        // Only the constructor's frame counted (0.02), and then 10 unpaused frames add 0.2, making
        // 0.22.
        Assert.Equal(0.02f, score.score, 4);

        score.PauseMenuOff();
        Engine.Step(10);
        Assert.Equal(0.22f, score.score, 4);
        score.LevelFinished();
        Engine.Step(10);
        Assert.Equal(0.22f, score.score, 4);
    }

    [Fact]
    public void TimerKillsThePlayerAt100()
    {
        score.score = 99.99f;
        // 99.99 plus two frames would pass 100, yet the score ends at exactly 100 with the player
        // dead.
        Engine.Step(2);

        Assert.Equal(100f, score.score);
        Assert.True(player.played);
    }

    [Fact]
    public void RunsCappedAt6BothWaysAndJumps()
    {
        CrossPlatformInputManager.SetAxis("Horizontal", -1);
        Engine.Step();
        // The axis alone moves the player left at -6.
        Assert.Equal(-6f, body.velocity.x);
        HoldRight();
        Assert.Equal(6f, body.velocity.x);
        Assert.True(Find<AudioSource>("RunAudioAudio").isPlaying);
        Assert.True(Find<Animator>("Player").GetBool("isMoving"));

        player.JumpButtonClicked();
        Engine.Step();
        // The jump sets an upward velocity of about 23.2 within a single frame.
        Assert.Equal(23.2f, body.velocity.y, 3);
        Assert.True(Find<AudioSource>("JumpAudio").isPlaying);
    }

    [Fact]
    public void JumpsOnlyWhenGrounded()
    {
        player.NotGrounded();
        player.JumpButtonClicked();
        Engine.Step();
        Assert.Equal(0f, body.velocity.y);

        player.IsGrounded();
        // The jump click from before is still pending, so landing alone makes the player jump.
        Engine.Step();
        Assert.True(body.velocity.y > 0);
    }

    [Fact]
    public void ManaPickupFillsTheBar()
    {
        TakeMana(1);

        Assert.False(Shown("Mana1"));
        Assert.Equal("10%", Find<Text>("ManaText").text);
        Assert.Equal(0.1f, Find<Image>("ManaImage").fillAmount);
    }

    [Fact]
    public void DashCostsManaAndPushes()
    {
        // 20 mana pays for one dash, and the velocity changes at once, before any frame runs.
        TakeMana(2);
        HoldRight();

        player.DashClicked();
        Assert.Equal(0f, mana.manaCount);
        Assert.True(Find<AudioSource>("DashAudio").isPlaying);
        Assert.Equal(206f, body.velocity.x, 3);
    }

    [Fact]
    public void DashNeedsItOpenAndTheMovement()
    {
        TakeMana(1);
        HoldRight();
        player.DashClicked();
        // 10 mana is too little, so the dash does nothing and the mana stays at 10.
        Assert.Equal(10f, mana.manaCount);

        TakeMana(1);
        player.RightArrowReleased();
        player.DashClicked();
        // 20 mana is enough, but with the arrow released the dash still does nothing.
        Assert.Equal(20f, mana.manaCount);
        Assert.False(Find<AudioSource>("DashAudio").isPlaying);
    }

    [Fact]
    public void ShieldCostsManaAndProtects()
    {
        // 50 mana pays for the shield, after which the spike leaves the player alive.
        TakeMana(5);
        player.ShieldClicked();
        Assert.Equal(0f, mana.manaCount);
        Assert.True(Shown("PlayerShield"));
        Assert.True(Find<AudioSource>("ShieldAudio").isPlaying);

        Engine.Step();
        Touch("Spike");
        Engine.Step();
        Assert.False(player.played);
    }

    [Fact]
    public void ShieldNeedsItOpenAndWearsOff()
    {
        TakeMana(4);
        player.ShieldClicked();
        // 40 mana is too little for the shield.
        Assert.False(Shown("PlayerShield"));

        TakeMana(1);
        player.ShieldClicked();
        Engine.Step(240);
        Assert.True(Shown("PlayerShield"));
        Engine.Step(20);
        // The shield is still up 240 frames (4.8 s) after the click and gone after 260 (5.2 s).
        Assert.False(Shown("PlayerShield"));
        Touch("Spike");
        Engine.Step();
        Assert.True(player.played);
    }

    [Fact]
    public void SpikeKillsThePlayerAndTheBloodGoes()
    {
        HoldRight();
        Touch("Spike");
        Engine.Step();

        // Death stops the player's run.
        Assert.Equal(0f, body.velocity.x);
        Assert.True(Find<AudioSource>("Death2Audio").isPlaying);
        Assert.Equal(1f, GameObject.Find("Blood(Clone)").transform.position.y);
        Engine.Step(90);
        Assert.True(Shown("Blood(Clone)"));
        Engine.Step(20);
        // The blood clone is still there after 90 frames (1.8 s) and gone after 110 (2.2 s).
        Assert.False(Shown("Blood(Clone)"));
    }

    [Fact]
    public void OtherCollidersAreIgnored()
    {
        new GameObject("Rock").AddComponent<Collider2D>();
        // The Rock's collider is not the player's, so neither the spike nor the pickup reacts to
        // it.
        Touch("Spike", "Rock");
        Touch("Mana1", "Rock");
        Engine.Step();

        Assert.False(player.played);
        Assert.True(Shown("Mana1"));
    }
}
