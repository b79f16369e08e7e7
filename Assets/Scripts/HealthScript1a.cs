/*
 * Health logic without any UI or driver changes: at zero it only plays Death and stops taking
 * damage. Rays cast forward from the objects tagged "lul2" and "lul1" deal 2.5 and 5 when they
 * first hit a Player-tagged collider. DoDamage deals 0.2. Start caches both tagged objects, so the
 * ray methods depend on it having run.
 */
using UnityEngine;
using UnityEngine.UI;

public class HealthScript1a : Singleton<HealthScript> {


    public float max_health = 99.0f;
    public float cur_health = 99.0f;
    public Image healthBar;
    public bool alive = true;
    public DriveCar hitter;
    public DriveCar1 hitter1;
    private GameObject lul2;
    private GameObject lul1;




    // Use this for initialization
    void Start()
    {
        alive = true;
        cur_health = max_health;
        SethealthBar();
        lul2 = GameObject.FindGameObjectWithTag("lul2");
        lul1 = GameObject.FindGameObjectWithTag("lul1");
        // GetComponent here replaces any Inspector-assigned values. Each field becomes null if
        // this object lacks that component.
        hitter = GetComponent<DriveCar>();
        hitter1 = GetComponent<DriveCar1>();

    }

    void DoDamage()
    {
        TakeDamage(0.2f);
    }

    public void TakeDamage(float amount)
    {
        if (!alive)
            return;

        // Death is checked after subtracting, so the hit that reaches zero plays the animation.
        cur_health -= amount;
        // With 99 health, twenty hits of 5 reach -1, and that twentieth hit triggers death.
        if (cur_health <= 0)
        {
            GetComponent<Animator>().Play("Death");
            // Clamping after the Death call still leaves the bar at zero width instead of a
            // negative ratio.
            cur_health = 0;
            alive = false;
        }

        SethealthBar();
    }

    public void SethealthBar()
    {
        float ratio = cur_health / max_health;
        // For example, 24.75 of 99 gives 0.25, a quarter-width bar.
        healthBar.transform.localScale = new Vector3(Mathf.Clamp(ratio, 0, 1), healthBar.transform.localScale.y, healthBar.transform.localScale.z);
    }


    public void DestroyBlock1(float range)
    {

        Ray ray = new Ray(lul2.transform.position, lul2.transform.forward);
        Debug.Log("dsadasdasdasdsad");

        RaycastHit hit;
        // The ray is unbounded and only the nearest collider counts, so an obstacle in front of
        // the Player absorbs the hit.
        if (Physics.Raycast(ray, out hit))
        {
            if (hit.collider.gameObject.CompareTag("Player"))
            {
                TakeDamage(2.5f);
                Debug.Log("lkjlkj");
            }
        }
    }

    /// <summary>
    /// Same as DestroyBlock1 but with 5 damage and the ray from the "lul1" opponent.
    /// </summary>
    public void DestroyBlock2(float range)
    {

        Ray ray = new Ray(lul1.transform.position, lul1.transform.forward);
        Debug.Log("dsadasdasdasdsad");

        RaycastHit hit;
        if (Physics.Raycast(ray, out hit))
        {
            if (hit.collider.gameObject.CompareTag("Player"))
            {
                TakeDamage(5f);
                Debug.Log("lkjlkj");
            }
        }
    }

    /// <summary>
    /// Offsets the hit point 1.2 units along the surface normal.
    /// </summary>
    public void DestroyBlockAt(RaycastHit hit)
    {
        Vector3 pos;


        pos = hit.point;
        pos += hit.normal * 1.2f;




    }
}
