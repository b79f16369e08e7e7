using UnityEngine;

/// <summary>
/// Chase of the "lul1" opponent aimed at the DriveCar1 player; its strike is HealthScript.DestroyBlock2 (5).
/// </summary>
public class chase2 : chase
{
    protected override void Strike()
    {
        Singleton<HealthScript>.Instance.DestroyBlock2(reach);
    }
}
