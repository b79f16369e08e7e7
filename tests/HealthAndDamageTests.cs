/*
 * Checks that Health regenerates to a ceiling of 100 and, once pushed below zero, is held at 0
 * with regeneration off, a death log and a "0" label. It also checks that a Damage trap hits the
 * Player once per trigger entry and disappears once the remaining health runs out.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class HealthAndDamageTests : SceneTest
{
    [Fact]
    public void HealthRegensUpTo100AndStaysAt0OnceDead()
    {
        var health = Body("player", "Player", Vector3.zero).AddComponent<Health>();
        health.healtRegen = 4;
        Frames(1, 0.5f);
        Assert.Equal(100, health.healthPoints);
        Assert.Equal("100", GUI.labels.Single());

        health.healthPoints = -3;
        Frames(2, 0.5f);
        Assert.Equal(0, health.healthPoints);
        Assert.False(health.healthRegenEnabled);
        Assert.Contains("YOU ARE DEAD!", Debug.logs);
        Assert.Equal("0", GUI.labels.Single());
    }

    [Fact]
    public void DamageTrapHitsOncePerPlayerEntryAndGoesOnceHealthIsGone()
    {
        var player = Body("player", "Player", new Vector3(0, 0, -5));
        var health = player.AddComponent<Health>();
        Body("trap", "Untagged", Vector3.zero, true).AddComponent<Damage>().healthScript = health;
        for (int entry = 0; entry < 2; entry++)
        {
            player.transform.position = Vector3.zero;
            // Two frames inside show that staying in the trigger does not deal a second hit, so
            // only the two entries count toward 79.
            Frames(2);
            player.transform.position = new Vector3(0, 0, -5);
            Frames(1);
        }
        Assert.Equal(79, health.healthPoints);
        Assert.NotNull(GameObject.Find("trap"));

        health.healthPoints = 5;
        player.transform.position = Vector3.zero;
        Frames(1);
        Assert.Null(GameObject.Find("trap"));
    }
}
