using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds the fight scene the way Unity loads it: its objects, the game's components and
/// their Inspector fields. The player on foot drives with DriveCar1; the second player, with
/// DriveCar, waits inactive (or the other way round, for driveCar1 false).
/// </summary>
public class FightScene
{
    public GameObject player, otherPlayer, lul1, lul2, attack1, attack2, gameOverText, punkwin, youwintext;
    public HealthScript health;
    public HealthScript1 health1;
    public HealthScript2 health2;

    /// <summary>
    /// driveCar1 picks which of the two characters becomes the player: true gives player1 with
    /// DriveCar1, false gives player2 with DriveCar. The other one starts inactive.
    /// </summary>
    public FightScene(bool driveCar1 = true)
    {
        new GameObject("GameManager").AddComponent<GameManager>();
        attack1 = new GameObject("attack1") { tag = "attack1" };
        attack2 = new GameObject("attack2") { tag = "attack2" };
        gameOverText = new GameObject("GameOverText");
        punkwin = new GameObject("punkwin");
        youwintext = new GameObject("youwintext");
        var player1 = Character("player1", "Player", new Vector3(0, 0, 0));
        player1.AddComponent<DriveCar1>();
        var player2 = Character("player2", "Player", new Vector3(0, 0, 0));
        player2.AddComponent<DriveCar>();
        player = driveCar1 ? player1 : player2;
        otherPlayer = driveCar1 ? player2 : player1;
        otherPlayer.SetActive(false);
        health = player.AddComponent<HealthScript>();
        health.healthBar = new GameObject("PlayerHealthBar").AddComponent<Image>();
        health.RestartButton = new GameObject("RestartButton").AddComponent<Button>();
        health.MainmenuButton = new GameObject("MainmenuButton").AddComponent<Button>();
        // HealthScript is given both players, not just the active one, so it can reach the waiting
        // one when the active one dies.
        health.player1 = player1;
        health.player2 = player2;
        health.gameOverText = gameOverText;
        var meeple = new GameObject("meeple");
        // The tests read the player's first child as this object, so it must stay the first child
        // added to the player.
        meeple.transform.SetParent(player.transform);
        // These start hidden; the health scripts show them at a death.
        foreach (var hidden in new[] { gameOverText, punkwin, youwintext, meeple })
            hidden.SetActive(false);

        lul1 = Character("lul1", "lul1", new Vector3(0, 0, 6));
        health1 = lul1.AddComponent<HealthScript1>();
        health1.healthBar2 = new GameObject("Lul1HealthBar").AddComponent<Image>();
        health1.punkwin = punkwin;
        // lul1 and lul2 each get one chase for each player. The tests expect only the chases aimed
        // at the active player to run.
        lul1.AddComponent<chase2>().player = player1.transform;
        lul1.AddComponent<chase5>().player = player2.transform;

        lul2 = Character("lul2", "lul2", new Vector3(6, 0, 6));
        // Only lul2's collider is a trigger, so a player walking into it raises trigger events
        // rather than a collision.
        lul2.GetComponent<Collider>().isTrigger = true;
        health2 = lul2.AddComponent<HealthScript2>();
        health2.healthBar1 = new GameObject("Lul2HealthBar").AddComponent<Image>();
        health2.punkwin = punkwin;
        health2.youwintext = youwintext;
        lul2.AddComponent<damagertaker2>();
        lul2.AddComponent<chase4>().player = player2.transform;
        lul2.AddComponent<chase6>().player = player1.transform;
    }

    /// <summary>
    /// Both players share the tag "Player", so anything that finds by tag sees both.
    /// </summary>
    static GameObject Character(string name, string tag, Vector3 position)
    {
        var character = new GameObject(name) { tag = tag };
        character.transform.position = position;
        character.AddComponent<Collider>();
        character.AddComponent<Rigidbody>();
        character.AddComponent<Animator>();
        return character;
    }
}
