using UnityEngine;

public class GameScript1 : MonoBehaviour
{
    public static bool isGameOver;
    // Start is called before the first frame update
    void Start()
    {
        isGameOver = false;
        // Runs GameOver once, 91 seconds after Start; the static flag resets whenever an instance
        // starts.
        Invoke("GameOver", 91f);

    }
    void GameOver()
    {
        isGameOver = true;
        Debug.Log("GAME OVER");
    }
    void Update()
    {
        
    }
}
