using UnityEngine;

/// <summary>
/// Applies damage through the HealthScript2 on this same object when the Player enters the trigger.
/// </summary>
public class damagertaker2 : MonoBehaviour {
    

    public float damage;
    private HealthScript2 healthscript;
    // Use this for initialization
    void Start()
    {
        healthscript = GetComponent<HealthScript2>();
    }

    // Update is called once per frame
    void Update()
    {

    }

    void OnTriggerEnter(Collider oth)
    {
        // A new roll on every trigger entry, whatever the tag. The float Range allows 11 to 21.
        damage = Random.Range(11f, 21f);
        if(oth.CompareTag("Player"))

        {
            healthscript.TakeDamage2(damage);
         }
        else
        {
            return;
        }
    }
}
