/*
 * Holds six shared state flags behind plain get/set properties, reached through the GameManager
 * singleton so button handlers and character scripts see the same values. The handlers set flags
 * and at most clear IsWalking; IsAttacking, IsRunning and Isidle are reset by the drive scripts
 * after they act, so a press stays pending until one of them runs.
 */
using UnityEngine;

public class GameManager : Singleton<GameManager>
{
    bool isWalking;
    bool isRunning;
    bool isAttacking;
    bool isidle;
    bool isDead;
    bool isEating;
    public bool IsWalking 
    {
        get
        {
            return isWalking;
        }
        set
        {
            isWalking = value;
        } 
    }
    public bool IsRunning
    {
        get
        {
            return isRunning;
        }
        set
        {
            isRunning = value;
        }
    }
    public bool IsAttacking
    {
        get
        {
            return isAttacking;
        }
        set
        {
            isAttacking = value;
        }
    }
    public bool Isidle
    {
        get
        {
            return isidle;
        }
        set
        {
            isidle = value;
        }
    }
    public bool IsDead
    {
        get
        {
            return isDead;
        }
        set
        {
            isDead = value;
        }
    }
    public bool IsEating
    {
        get
        {
            return isEating;
        }
        set
        {
            isEating = value;
        }
    }

    /// <summary>
    /// Setting IsRunning alone is enough for DriveCar and DriveCar1 to run their Attacker on the
    /// next Update.
    /// </summary>
    public void runBtnPressed()
    {
        IsWalking = true;
        IsRunning = true;
    }
    public void attackBtnPressed()
    {
        IsWalking = false;
        // CharacterControl and both drive scripts read this flag and clear it after one attack.
        IsAttacking = true;

    }
    public void iseatingBtnPressed()
    {
        IsWalking = false;
        IsEating = true;
    }


}
