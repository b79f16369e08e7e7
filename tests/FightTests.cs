using UnityEngine;
using Xunit;

/// <summary>The fight scene, as the example builds it.</summary>
public class FightTests : SceneTest
{
    [Fact]
    public void DriveCar1DrivesAndAttacksLul1WhileAChaseStrikesThePlayer()
    {
        var scene = new FightScene();
        var body = scene.player.GetComponent<Rigidbody>();
        var animator = scene.player.GetComponent<Animator>();
        // Set only so the assertion below can show that driving turns kinematic off again.
        body.isKinematic = true;
        Input.axes["Vertical"] = 1;
        // Vertical 1 moves the player 1 unit a frame: 3 frames give (0, 0, 3).
        Frames(3);
        Input.axes["Vertical"] = 0;
        Assert.Equal(new Vector3(0, 0, 3), scene.player.transform.position);
        Assert.False(body.isKinematic);
        Assert.False(scene.attack1.activeSelf);
        // While player1 drives, the chases aimed at the inactive player2 stay off.
        Assert.False(scene.lul2.GetComponent<chase4>().enabled || scene.lul1.GetComponent<chase5>().enabled);

        Singleton<GameManager>.Instance.attackBtnPressed();
        Frames(1);
        // The animator's controller takes the attack trigger; the driver must not force "run" back.
        animator.Play("attack");
        Frames(2);
        Assert.Equal("attack", animator.state);
        // One attack takes 9 from lul1's 99. lul2, at (6, 0, 6), is not in front and keeps all of
        // its health.
        Assert.Equal(99 - 9, scene.health1.cur_health);
        Assert.Equal(99, scene.health2.cur_health);
        // Ten frames give lul1's chase time to reach the player and strike.
        Frames(10);
        Assert.True(scene.health.cur_health < 99);
    }

    [Fact]
    public void DriveCarDrivesTurnsAttacksAndSetsTheAnimator()
    {
        var scene = new FightScene(driveCar1: false);
        var driver = scene.player.GetComponent<DriveCar>();
        var animator = scene.player.GetComponent<Animator>();
        var popp1 = Body("popp1", "popp1", new Vector3(0, 0, -5), true);
        Input.axes["Vertical"] = 1;
        Frames(1);
        Assert.Equal(new Vector3(0, 0, 1), scene.player.transform.position);
        Input.axes["Vertical"] = 0;
        Input.axes["Horizontal"] = 1;
        Frames(2);
        Input.axes["Horizontal"] = 0;
        // 25 degrees a second for 0.2 s: 5 degrees, sin 5° = 0.0872.
        Assert.Equal(0.0872f, scene.player.transform.forward.x, 3);

        // Moving popp1 onto the player counts as a hit; moving it away below sets isidle again.
        popp1.transform.position = scene.player.transform.position;
        Frames(1);
        Assert.False(animator.parameters["isidle"]);
        Assert.True(animator.parameters["hit"]);
        // The driver must leave a state the animator is already playing untouched, so "hit" stays
        // after idle is set.
        animator.Play("hit");
        popp1.transform.position = new Vector3(0, 0, -5);
        Frames(1);
        Assert.True(animator.parameters["isidle"]);
        Assert.Equal("hit", animator.state);
        driver.Attacker2();
        driver.eater();
        Assert.True(animator.parameters["attack2"] && animator.parameters["eating"]);

        Singleton<GameManager>.Instance.runBtnPressed();
        Frames(2);
        Assert.Equal(99 - 9, scene.health1.cur_health);
        Assert.False(scene.attack2.activeSelf);
        // With player2 driving, the chases aimed at the inactive player1 stay off.
        Assert.False(scene.lul1.GetComponent<chase2>().enabled || scene.lul2.GetComponent<chase6>().enabled);
    }

    [Fact]
    public void Lul1DiesOnTheHitThatReachesZeroAndStandsStill()
    {
        var scene = new FightScene();
        var animator = scene.lul1.GetComponent<Animator>();
        // Ten hits of 9 leave 99 − 90 = 9. The eleventh stops at 0, not −0.
        Attacks(10);
        Assert.Equal(9, scene.health1.cur_health);
        Assert.NotEqual("Death", animator.state);
        Assert.False(scene.punkwin.activeSelf);

        Attacks(1);
        Assert.Equal(0, scene.health1.cur_health);
        Assert.Equal(0, scene.health1.healthBar2.transform.localScale.x);
        Assert.Equal("Death", animator.state);
        Assert.False(scene.lul1.GetComponent<chase2>().enabled || scene.lul1.GetComponent<chase5>().enabled);
        Assert.True(scene.punkwin.activeSelf);
        var standing = scene.lul1.transform.position;
        // Both of lul1's chases are off, so the dead body must not move.
        Frames(5);
        Assert.Equal(standing, scene.lul1.transform.position);
    }

    [Fact]
    public void Lul2InFrontTakesTheHitsAndDiesOnTheHitThatReachesZero()
    {
        var scene = new FightScene();
        var animator = scene.lul2.GetComponent<Animator>();
        // lul2 is put straight in front of the player at the origin and lul1 is moved aside, so
        // the attacks land on lul2 only.
        scene.lul1.transform.position = new Vector3(-6, 0, 6);
        scene.lul2.transform.position = new Vector3(0, 0, 6);
        Attacks(10);
        Assert.Equal(9, scene.health2.cur_health);
        Assert.Equal(99, scene.health1.cur_health);
        Assert.True(animator.parameters["hit2"] && animator.parameters["isidle2"]);
        Assert.False(scene.youwintext.activeSelf);

        Attacks(1);
        Assert.Equal(0, scene.health2.cur_health);
        Assert.Equal("Death", animator.state);
        Assert.False(scene.lul2.GetComponent<chase4>().enabled || scene.lul2.GetComponent<chase6>().enabled);
        Assert.True(scene.punkwin.activeSelf && scene.youwintext.activeSelf);
        Assert.Equal(0, scene.health2.healthBar1.transform.localScale.x);
    }

    [Fact]
    public void PlayerEnteringLul2TakesARollOf11To21OffIt()
    {
        var scene = new FightScene();
        Frames(1);
        // Half a unit off the player puts it inside lul2's trigger collider.
        scene.lul2.transform.position = scene.player.transform.position + new Vector3(0.5f, 0, 0);
        Frames(1);
        Assert.InRange(99 - scene.health2.cur_health, 11, 21);
    }

    [Fact]
    public void AnEnabledChaseWalksUpToItsPlayerFacingItAndStrikes()
    {
        var scene = new FightScene();
        Frames(30);
        var toPlayer = scene.player.transform.position - scene.lul1.transform.position;
        // After 30 frames the chase has stopped short of the player, 1.2 to 1.5 units away.
        Assert.InRange(toPlayer.magnitude, 1.2f, 1.5f);
        Assert.Equal(toPlayer.normalized, scene.lul1.transform.forward);
        Assert.True(scene.health.cur_health < 99);
    }

    [Fact]
    public void ChaseStrikesBringThePlayerDownAndTheHitThatReachesZeroEndsTheGame()
    {
        var scene = new FightScene();
        FramesUntil(() => scene.health.cur_health <= 0);
        Assert.Equal(0, scene.health.cur_health);
        Assert.Equal(0, scene.health.healthBar.transform.localScale.x);
        Assert.False(scene.health.alive);
        Assert.Equal("Death", scene.player.GetComponent<Animator>().state);
        Assert.False(scene.player.GetComponent<DriveCar1>().enabled);
        Assert.True(scene.otherPlayer.GetComponent<DriveCar>().enabled);
        Assert.True(scene.gameOverText.activeSelf && scene.health.RestartButton.gameObject.activeSelf && scene.health.MainmenuButton.gameObject.activeSelf);
        // The meeple child, hidden when the scene is built, is shown at the player's death.
        Assert.True(scene.player.transform.GetChild(0).gameObject.activeSelf);
    }

    /// <summary>Presses the attack button once a frame.</summary>
    static void Attacks(int count)
    {
        for (int attack = 0; attack < count; attack++)
        {
            Singleton<GameManager>.Instance.attackBtnPressed();
            Frames(1);
        }
    }
}
