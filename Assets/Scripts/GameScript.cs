using UnityEngine;

/// <summary>
/// Holds a static game-over flag that becomes true two seconds after this object starts.
/// </summary>
public class GameScript : MonoBehaviour
{

    public static bool isGameOver;

    // Use this for initialization
    void Start()
    {
        isGameOver = false;
        // The name must match the method below exactly, since Invoke looks it up by string.
        Invoke("GameOver", 2);
    }

    void GameOver()
    {
        isGameOver = true;
        Debug.Log("GAME OVER");
    }

    // Update is called once per frame
    void Update()
    {

    }
}
