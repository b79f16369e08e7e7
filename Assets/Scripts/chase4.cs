using UnityEngine;

/// <summary>
/// Chase of the "lul2" opponent aimed at the DriveCar player; its strike is HealthScript.DestroyBlock1 (2.5).
/// </summary>
public class chase4 : chase
{
    protected override void Strike()
    {
        Singleton<HealthScript>.Instance.DestroyBlock1(reach);
    }
}
