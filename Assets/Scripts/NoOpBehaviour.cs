using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Also empty; it adds no behaviour to its object.
/// </summary>
public class NoOpBehaviour : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
        
    }
}
