/*
 * On any trigger contact, rolls a damage value and, only for Player-tagged objects, passes it to
 * the HealthScript2 on this same GameObject.
 */
using UnityEngine;

public class damagertaker2 : MonoBehaviour {
    

    public float damage;
    private HealthScript2 healthScript;
    // Use this for initialization
    void Start()
    {
        healthScript = GetComponent<HealthScript2>();
    }

    // Update is called once per frame
    void Update()
    {

    }

    void OnTriggerEnter(Collider other)
    {
        // Float Random.Range includes both ends, so damage falls between 11 and 21; it is rolled
        // even when the contact is then ignored.
        damage = Random.Range(11f, 21f);
        if(other.CompareTag("Player"))

        {
            healthScript.TakeDamage2(damage);
         }
        else
        {
            return;
        }
    }
}
