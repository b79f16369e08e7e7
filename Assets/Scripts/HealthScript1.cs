/*
 * Health for an object that is damaged when a forward ray from the Player-tagged object first hits
 * a collider tagged "lul1". Each such hit removes 9 and fires the "hit1" trigger. At zero it plays
 * Death, disables its chase2 and chase5 components and shows punkwin. Clearing alive then blocks
 * further damage.
 */
using UnityEngine;
using UnityEngine.UI;

public class HealthScript1 : Singleton<HealthScript1> {

    public float max_health = 99.0f;
    public float cur_health = 99.0f;
    public Image healthBar2;
    public GameObject punkwin;
    public float damage = .1f;
    public bool alive = true;
    private GameObject character;
    public Rigidbody rb;
    /// <summary>
    /// This field is static, so every instance shares one Animator. The last instance to run Start
    /// sets it, and DestroyBlock fires "hit1" on that Animator.
    /// </summary>
    private static Animator anim1;
    private GameObject button1;

    // Use this for initialization
    void Start () {
        alive = true;
        cur_health = max_health;
        SethealthBar1();
        character = GameObject.FindGameObjectWithTag("Player");
        rb = GetComponent<Rigidbody>();
        anim1 = GetComponent<Animator>();
        

    }

    public void DoDamage1()
    {
        TakeDamage1(2f);
    }

    public void TakeDamage1(float amount)
    {
        if (!alive)
            return;

        // For example 99 health takes eleven 9-point hits to reach zero, and the eleventh triggers
        // death.
        cur_health -= amount;
        // Health is clamped to zero before the bar redraws, so the bar never gets a negative
        // ratio.
        if (cur_health <= 0)
        {
            cur_health = 0;
            GetComponent<Animator>().Play("Death");
            GetComponent<chase2>().enabled = false;
            GetComponent<chase5>().enabled = false;
            punkwin.SetActive(true);
            alive = false;
        }

        SethealthBar1();
    }


    public void SethealthBar1()
    {
        float ratio = cur_health / max_health;
        healthBar2.transform.localScale = new Vector3(Mathf.Clamp(ratio, 0, 1), healthBar2.transform.localScale.y, healthBar2.transform.localScale.z);
    }

    public void DestroyBlock(float range)
    {

        Ray ray = new Ray(character.transform.position, character.transform.forward);
        Debug.Log("dsadasdasdasdsad");

        RaycastHit hit;
        if (Physics.Raycast(ray, out hit))
        {
            if (hit.collider.gameObject.CompareTag("lul1"))
            {
                TakeDamage1(9f);
                Debug.Log("lkjlkj");
                // The trigger fires after TakeDamage1 even if the hit killed this object or was
                // ignored because it was already dead.
                anim1.SetTrigger("hit1");

            }
        }
    }

    /// <summary>
    /// Moves the hit point 1.2 units off the surface along its normal.
    /// </summary>
    public void DestroyBlockAt(RaycastHit hit)
    {
        Vector3 pos;


        pos = hit.point;
        pos += hit.normal * 1.2f;




    }
}
