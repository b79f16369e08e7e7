using System;
using UnityEngine;

/// <summary>
/// Plays Unity's part: loads the fight scene, drives the player toward the "lul1" opponent, presses
/// the attack button and runs the frames, then prints the three characters' health.
/// </summary>
public static class Program
{
    public static void Main()
    {
        var scene = new FightScene();
        Input.axes["Vertical"] = 1;
        for (int frame = 0; frame < 3; frame++)
            Engine.Step(0.1f);
        Input.axes["Vertical"] = 0;
        for (int frame = 0; frame < 20; frame++)
            Engine.Step(0.1f);
        Singleton<GameManager>.Instance.attackBtnPressed();
        for (int frame = 0; frame < 15; frame++)
            Engine.Step(0.1f);
        Console.WriteLine($"player health {scene.health.cur_health}, lul1 health {scene.health1.cur_health}, lul2 health {scene.health2.cur_health}");
    }
}
