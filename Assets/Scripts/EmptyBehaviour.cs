/*
 * Empty MonoBehaviour whose Start and Update callbacks do nothing.
 */
using UnityEngine.UI;
using UnityEngine;


public class EmptyBehaviour : MonoBehaviour
{

    void Start()
    {
        
    }

    void Update()
    {
        
    }

}
