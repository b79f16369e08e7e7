using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Standalone health bar with a flat 11 damage per DoDamage; not a singleton.
/// </summary>
public class HealthScript3 : MonoBehaviour {


    public float max_health = 99.0f;
    public float cur_health = 99.0f;
    public Image healthBar3;
    public bool alive = true;
    public float damage = 5.0f;


    // Use this for initialization
    void Start () {
        alive = true;
        cur_health = max_health;
        SethealthBar();
    }

    void DoDamage()
    {
        TakeDamage(11f);
    }

    public void TakeDamage(float amount)
    {
        if (!alive)
            return;

        // Death is checked after subtracting, so the hit that reaches zero plays the animation.
        cur_health -= amount;
        if (cur_health <= 0)
        {
            GetComponent<Animator>().Play("Death");
            cur_health = 0;
            alive = false;
        }

        SethealthBar();
    }

    public void SethealthBar()
    {
        float ratio = cur_health / max_health;
        // Clamping keeps the bar width between 0 and 1.
        healthBar3.transform.localScale = new Vector3(Mathf.Clamp(ratio, 0, 1), healthBar3.transform.localScale.y, healthBar3.transform.localScale.z);
    }
}
