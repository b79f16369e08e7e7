/*
 * Holds health that drops by a fixed 5 per TakeDamage call, whatever the amount, and logs the
 * result.
 */
using UnityEngine;
public class health1 : MonoBehaviour {
    public float max_health = 99.0f;
    public float cur_health = 99.0f;

	// Use this for initialization
	void Start () {
		
	}

    public void TakeDamage (float amount)
    {
        cur_health -= 5;
        Debug.Log(cur_health);
    }
}
