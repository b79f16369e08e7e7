// Stand-in for the game's ad service: shows no ad, only logs that a video ad was asked for.
using UnityEngine;

public class admanaging : MonoBehaviour
{
    public void LoadVideoAd()
    {
        Debug.Log("admanaging: video ad requested");
    }
}
