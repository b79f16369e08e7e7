/*
 * Covers the remaining scene scripts by building their objects, stepping frames and checking
 * visible results. These include health bars that scale and play Death on the hit that reaches
 * zero, and a dialogue advanced by "w" and "wolf" trigger entries. They also include game-over
 * timers with a video-ad log, a button that loads another scene, and a prompt shown only while a
 * Player is inside its trigger.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class SceneScriptTests : SceneTest
{
    [Fact]
    public void OtherHealthBarsScaleAndDieOnTheHitThatReachesZero()
    {
        Body("player", "Player", new Vector3(0, 0, 3));
        Body("lul1", "lul1", Vector3.zero);
        Body("lul2", "lul2", new Vector3(5, 0, 0));
        var three = new GameObject("three");
        var animator3 = three.AddComponent<Animator>();
        var script3 = three.AddComponent<HealthScript3>();
        script3.healthBar3 = new GameObject("bar3").AddComponent<Image>();
        var oneA = new GameObject("oneA");
        var animator1a = oneA.AddComponent<Animator>();
        var script1a = oneA.AddComponent<HealthScript1a>();
        script1a.healthBar = new GameObject("bar1a").AddComponent<Image>();
        var plain = new GameObject("plain").AddComponent<health1>();
        Frames(1);
        // DestroyBlock2 strikes from the "lul1" opponent, which faces the Player.
        script1a.DestroyBlock2(0);
        Assert.Equal(94, script1a.cur_health);
        // DestroyBlock2(0) took 5 from 99. Resetting to 99 gives both scripts the same starting
        // point for the shared loop.
        script1a.cur_health = 99;
        var bars = new (Action<float> takeDamage, Image bar, Animator animator)[]
        {
            (script3.TakeDamage, script3.healthBar3, animator3),
            (script1a.TakeDamage, script1a.healthBar, animator1a),
        };
        // With 99 as the full value: 49.5 leaves 49.5, half of 99, so the bar's x scale is 0.5.
        // Another 49 leaves 0.5 and no animator state. Then 1 more crosses zero, is held at 0 and
        // plays Death, and a final 1 confirms health stays at 0.
        foreach (var (takeDamage, bar, animator) in bars)
        {
            takeDamage(49.5f);
            Assert.Equal(0.5f, bar.transform.localScale.x);
            takeDamage(49);
            Assert.Null(animator.state);
            takeDamage(1);
            Assert.Equal("Death", animator.state);
            takeDamage(1);
        }
        Assert.Equal(0, script3.cur_health);
        Assert.Equal(0, script1a.cur_health);

        // A 50-point call still leaves health1 at 94, logged as "94".
        plain.TakeDamage(50);
        Assert.Equal(94, plain.cur_health);
        Assert.Contains("94", Debug.logs);
    }

    [Fact]
    public void DialogueStartsOnWMovesOnOnWolfAndEndsPastTheLastSentence()
    {
        var host = Body("dialogue", "Untagged", Vector3.zero, true);
        host.AddComponent<DialogueManagement>();
        var text = new GameObject("DialogueText").AddComponent<Text>();
        host.AddComponent<DialogueManager>().dialogueText = text;
        host.AddComponent<DialogueTrigger>().sentences = new[] { "Hello", "Beware the wolf" };
        var w = Body("w", "w", new Vector3(0, 0, 5));
        var wolf = Body("wolf", "wolf", new Vector3(0, 0, -5));
        // The first frame registers w and wolf outside the trigger, so each later move into it
        // counts as an entry.
        Frames(1);
        w.transform.position = Vector3.zero;
        Frames(1);
        Assert.Equal("Hello", text.text);
        wolf.transform.position = Vector3.zero;
        Frames(1);
        Assert.Equal("Beware the wolf", text.text);
        // The wolf leaves and returns so that its second entry is a new one. With no sentences
        // left, the text is cleared.
        wolf.transform.position = new Vector3(0, 0, -5);
        Frames(1);
        wolf.transform.position = Vector3.zero;
        Frames(1);
        Assert.Equal("", text.text);
    }

    [Fact]
    public void GameOverComesAfter2And5And91SecondsWithAVideoAdAt5()
    {
        new GameObject("GameScript").AddComponent<GameScript>();
        new GameObject("GameScript1").AddComponent<GameScript1>();
        var withAd = new GameObject("GameScript5");
        withAd.AddComponent<GameScript5>();
        withAd.AddComponent<admanaging>();
        // Start runs in the first frame, at 0.5 s.
        Frames(4, 0.5f);
        Assert.False(GameScript.isGameOver);
        // Start ran at t 0.5, so this fifth frame reaches t 2.5, which is 2 s in, and GameScript
        // ends.
        Frames(1, 0.5f);
        Assert.True(GameScript.isGameOver);
        Frames(5, 0.5f);
        Assert.False(GameScript5.isGameOver);
        // Frame eleven reaches t 5.5, which is 5 s in, so GameScript5 ends and requests its ad.
        Frames(1, 0.5f);
        Assert.True(GameScript5.isGameOver);
        Assert.Contains("admanaging: video ad requested", Debug.logs);
        Frames(171, 0.5f);
        Assert.False(GameScript1.isGameOver);
        // The 171 frames before this one reach t 91.0, only 90.5 s in, so this frame is the first
        // one past 91 s.
        Frames(1, 0.5f);
        Assert.True(GameScript1.isGameOver);
    }

    [Fact]
    public void MainMenuButtonLoadsTest6()
    {
        new GameObject("menu").AddComponent<goingtomainmenuscript>().gotoMain();
        Assert.Equal("test6", SceneManager.loadedScene);
        // After the load, the menu object can no longer be found.
        Assert.Null(GameObject.Find("menu"));
    }

    [Fact]
    public void Attack2PromptShowsOnlyWhileAPlayerIsInside()
    {
        var prompt = Body("prompt", "Untagged", Vector3.zero, true).AddComponent<guiappear>();
        var button = new GameObject("attack2").AddComponent<Button>();
        var image = new GameObject("image").AddComponent<Image>();
        var text = new GameObject("text").AddComponent<Text>();
        // The three targets are private serialized fields, so Inspector sets them by reflection.
        Inspector(prompt, "attack2", button);
        Inspector(prompt, "image1", image);
        Inspector(prompt, "texter", text);
        var player = Body("player", "Player", new Vector3(0, 0, 5));
        // With the player 5 units away, all three parts of the prompt start hidden.
        Frames(1);
        Assert.False(button.enabled || image.enabled || text.enabled);
        player.transform.position = Vector3.zero;
        Frames(1);
        Assert.True(button.enabled && image.enabled && text.enabled);
        player.transform.position = new Vector3(0, 0, 5);
        Frames(1);
        Assert.False(button.enabled || image.enabled || text.enabled);
    }
}
