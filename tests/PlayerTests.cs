/*
 * Drives player-side scripts through SceneTest's frame stepping: a hazard that hurts a Player
 * entering it, a Rigidbody ball pushed by the input axes, GameManager's button flags, and
 * CharacterControl walking, collecting pick-ups, winning and attacking lul1. OnFootTests builds
 * its scene in its constructor, including the GameManager the tests later reach through
 * Singleton<GameManager>.Instance.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class PlayerTests : SceneTest
{
    [Fact]
    public void HazardTakes10FromThePlayerEnteringIt()
    {
        var player = Body("player", "Player", new Vector3(0, 0, -5));
        var health = player.AddComponent<Health>();
        Body("hazard", "Untagged", Vector3.zero, true).AddComponent<HealthDamage>();
        // The first frame registers the player outside the hazard, so the move that follows counts
        // as an entry.
        Frames(1);
        player.transform.position = Vector3.zero;
        Frames(1);
        Assert.Equal(89, health.healthPoints);
        Assert.Contains("gotya", Debug.logs);
    }

    [Fact]
    public void RollingPlayerIsPushedByTheInputAxesEveryStep()
    {
        var ball = new GameObject("ball");
        var body = ball.AddComponent<Rigidbody>();
        ball.AddComponent<movingplayer>().speed = 10;
        Input.axes["Horizontal"] = 1;
        // The expected values fit a velocity that grows by 10 × 1 × 0.5 = 5 per half-second step
        // (5, then 10) and a position that moves by velocity × 0.5 (2.5, then 7.5).
        Frames(2, 0.5f);
        Assert.Equal(new Vector3(10, 0, 0), body.velocity);
        Assert.Equal(new Vector3(7.5f, 0, 0), ball.transform.position);
    }

    [Fact]
    public void ButtonsSetTheSharedFlags()
    {
        var manager = new GameObject("GameManager").AddComponent<GameManager>();
        manager.runBtnPressed();
        Assert.True(manager.IsWalking && manager.IsRunning && !manager.IsAttacking);
        manager.attackBtnPressed();
        Assert.True(manager.IsAttacking && !manager.IsWalking);
        manager.iseatingBtnPressed();
        Assert.True(manager.IsEating);
    }
}

/// <summary>The player on foot: CharacterControl, with ModifyTerrain1 on the "lul1" opponent.</summary>
public class OnFootTests : SceneTest
{
    readonly GameObject player;
    readonly CharacterControl control;
    readonly HealthScript1 lul1Health;

    /// <summary>
    /// xUnit creates a new instance for each test, so every test starts from this scene, built
    /// after SceneTest has cleared the engine.
    /// </summary>
    public OnFootTests()
    {
        new GameObject("GameManager").AddComponent<GameManager>();
        player = Body("player", "Player", Vector3.zero);
        player.AddComponent<Animator>();
        control = player.AddComponent<CharacterControl>();
        control.countText = new GameObject("CountText").AddComponent<Text>();
        control.boxcountText = new GameObject("BoxCountText").AddComponent<Text>();
        control.winText = new GameObject("WinText").AddComponent<Text>();
        var lul1 = Body("lul1", "lul1", new Vector3(0, 0, 6));
        // Widens lul1's box along x. The first test moves the player to x 0.8 before turning it
        // toward lul1, which stands at +z.
        lul1.GetComponent<Collider>().size = new Vector3(3, 1, 1);
        lul1.AddComponent<Animator>();
        lul1Health = lul1.AddComponent<HealthScript1>();
        lul1Health.healthBar2 = new GameObject("HealthBar").AddComponent<Image>();
        lul1.AddComponent<ModifyTerrain1>();
    }

    [Fact]
    public void AxesMoveAndTurnThePlayerPickUpsCountAndAnAttackHitsLul1()
    {
        var pickUp = Body("pickup", "Pick Up", new Vector3(1, 0, 0), true);
        Input.axes["Horizontal"] = 1;
        Frames(1);
        // One 0.1 s frame at full Horizontal moves the player 0.8 along x and turns it to face +x.
        Assert.Equal(new Vector3(0.8f, 0, 0), player.transform.position);
        Assert.Equal(new Vector3(1, 0, 0), player.transform.forward);
        Assert.False(pickUp.activeSelf);
        Assert.Equal("Count: 1", control.countText.text);

        Input.axes["Horizontal"] = 0;
        Input.axes["Vertical"] = 1;
        Frames(1);
        Input.axes["Vertical"] = 0;
        Singleton<GameManager>.Instance.attackBtnPressed();
        Frames(2);
        // lul1 starts at 99, as the 99 - 50 in the next test shows, so one attack taking 5 leaves
        // 94.
        Assert.Equal(94, lul1Health.cur_health);
        Assert.Equal("attack", player.GetComponent<Animator>().state);
    }

    [Fact]
    public void WinOnlyAtEightPickUpsOneAttackAPressAndFailFromTheEleventh()
    {
        for (int pickUp = 0; pickUp < 7; pickUp++)
            Body("pickup", "Pick Up", Vector3.zero, true);
        Frames(1);
        Assert.Equal("Count: 7", control.countText.text);
        // Before the eighth pick-up the win text is a single space, not an empty string.
        Assert.Equal(" ", control.winText.text);
        Body("pickup", "Pick Up", Vector3.zero, true);
        Frames(1);
        Assert.Equal("you win", control.winText.text);

        // Each press gets two frames, and ten presses take 50, so every press lands exactly once.
        for (int attack = 0; attack < 10; attack++)
        {
            Singleton<GameManager>.Instance.attackBtnPressed();
            Frames(2);
        }
        Assert.Equal(99 - 50, lul1Health.cur_health);
        Assert.Equal("you win", control.winText.text);
        Singleton<GameManager>.Instance.attackBtnPressed();
        Frames(1);
        Assert.Equal("You Failed,Try Again", control.winText.text);
    }
}
