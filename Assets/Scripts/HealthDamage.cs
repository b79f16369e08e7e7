/*
 * Trigger that subtracts 10 from the Health component on the first Player-tagged object found at
 * Start whenever any Player-tagged collider enters it.
 */
using UnityEngine;

public class HealthDamage : MonoBehaviour
{

    private float damage = 10.0f;
    private float damageTimer = 0f;
    private Health healthScript;

    void Start()
    {
        healthScript = GameObject.FindGameObjectWithTag("Player").GetComponent<Health>();
    }

    void OnTriggerEnter(Collider other)
    {

        if (other.tag == "Player")
        {
            healthScript.healthPoints -= damage;
            Debug.Log("gotya");
        }

    }

}
