using UnityEngine;

public class GameScript5 : MonoBehaviour
{
    /// <summary>
    /// Static, so it is shared by all instances and reset each time one starts.
    /// </summary>
    public static bool isGameOver;
    admanaging admanager;
    // Start is called before the first frame update
    void Start()
    {
        isGameOver = false;
        // Invoke finds the method by its name and calls it once, 5 seconds after Start, so
        // renaming GameOver breaks the call.
        Invoke("GameOver", 5f);
        // The component is fetched after scheduling but well before the call fires.
        admanager = GetComponent<admanaging>();
    }
   
    void GameOver()
    {
        isGameOver = true;
        admanager.LoadVideoAd();
        Debug.Log("fucku         sdsssssssssssssssssssssssssssssssssssssssssssssssssssssssssssssssssssss");
    }
    // Update is called once per frame
    void Update()
    {
        
    }
}
