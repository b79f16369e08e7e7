/*
 * Health for an object that is damaged when the Player's forward ray first hits a collider tagged
 * "lul2". Each such hit removes 9, then sets "hit2" and "isidle2" on a shared Animator. At zero it
 * plays Death, disables chase4 and chase6, and shows punkwin and the win text. Start must run
 * before DestroyBlock, because it caches the Player and the Animator.
 */
using UnityEngine;
using UnityEngine.UI;

public class HealthScript2 : Singleton<HealthScript2>
{

    public float max_health = 99.0f;
    public float cur_health = 99.0f;
    public Image healthBar1;
    public GameObject punkwin;
    public GameObject youwintext;
    public float damage = .1f;
    public bool alive = true;
    private GameObject character;



    // Use this for initialization
    void Start()
    {
        alive = true;
        cur_health = max_health;
        SethealthBar2();
        // This assigns the static anim1 declared near the end of the class, so the last instance
        // to start owns it.
        anim1 = GetComponent<Animator>();
        character = GameObject.FindGameObjectWithTag("Player");


    }

    public void DoDamage2()
    {
        TakeDamage2(2f);
    }

    public void TakeDamage2(float amount)
    {
        if (!alive)
            return;

        cur_health -= amount;
        if (cur_health <= 0)
        {
            cur_health = 0;
            GetComponent<Animator>().Play("Death");
            GetComponent<chase4>().enabled = false;
            GetComponent<chase6>().enabled = false;
            punkwin.SetActive(true);
            youwintext.SetActive(true);
            alive = false;
        }

        SethealthBar2();
    }


    public void SethealthBar2()
    {
        float ratio = cur_health / max_health;
        healthBar1.transform.localScale = new Vector3(Mathf.Clamp(ratio, 0, 1), healthBar1.transform.localScale.y, healthBar1.transform.localScale.z);
    }

    public void DestroyBlock(float range)
    {

        Ray ray = new Ray(character.transform.position, character.transform.forward);
        Debug.Log("dsadasdasdasdsad");

        RaycastHit hit;
        if (Physics.Raycast(ray, out hit))
        {
            if (hit.collider.gameObject.CompareTag("lul2"))
            {
                TakeDamage2(9f);
                Debug.Log("lkjlkj");
                // hitter2 runs even when TakeDamage2 returned early because this object was
                // already dead.
                hitter2();

            }
        }
    }

    public void DestroyBlockAt(RaycastHit hit)
    {
        Vector3 pos;


        pos = hit.point;
        // Moves the hit point 1 unit off the surface along its normal.
        pos += hit.normal * 1f;




    }
    /// <summary>
    /// Shared by all instances and used only by hitter2.
    /// </summary>
    private static Animator anim1;
    private void hitter2()
    {

        anim1.SetTrigger("hit2");
        anim1.SetBool("isidle2", true);
    }
}
