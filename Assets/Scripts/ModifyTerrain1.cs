/*
 * Draws the Player's forward direction as a green debug ray each frame. DestroyBlock casts a ray
 * along the same direction and deals 5 damage when the first collider hit is tagged "lul1".
 */
using UnityEngine;

public class ModifyTerrain1 : Singleton<ModifyTerrain1> {

    private GameObject character;
    void Start()
    {
        character = GameObject.FindGameObjectWithTag("Player");
    }
    void Update()
    {
        Debug.DrawRay(character.transform.position, character.transform.forward, Color.green);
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
                // Damage goes to the HealthScript1 on this object, not on the collider that was
                // hit. The call throws if this object has no HealthScript1.
                GetComponent<HealthScript1>().TakeDamage1(5f);
                Debug.Log("lkjlkj");
            }
        }

    }

    public void DestroyBlockAt(RaycastHit hit)
    {
        Vector3 pos;


        pos = hit.point;
        pos += hit.normal * 1.2f;




    }
}
