/*
 * Keeps a health value for this object and scales a UI bar to match it. At zero it plays Death,
 * disables whichever car driver matches the active player, and shows the game-over text, the
 * restart and menu buttons and the first child. Damage enters through TakeDamage. It comes either
 * from DoDamage or from DestroyBlock1 and DestroyBlock2, which cast a ray forward from the objects
 * tagged "lul2" and "lul1". Start must run before those ray methods, because it caches both tagged
 * objects and both driver components.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class HealthScript : Singleton<HealthScript> {


    public float max_health = 99.0f;
    public float cur_health = 99.0f;
    public Image healthBar;
    public bool alive = true;
    private GameObject lul2;
    private GameObject lul1;
    private DriveCar driver;
    private DriveCar1 driver1;
    public Button QuitButton;
    public Button RestartButton;
    public Button MainmenuButton;
    public GameObject player1;
    public GameObject player2;
    public Transform meeple;
    public GameObject levelSign;
    public GameObject gameOverText;
    public GameObject youWinText;


    // Use this for initialization
    void Start () {
        alive = true;
        cur_health = max_health;
        // Start resets health to max, so this redraws the bar at full width.
        SethealthBar();
        lul2 = GameObject.FindGameObjectWithTag("lul2");
        lul1 = GameObject.FindGameObjectWithTag("lul1");
        driver = GetComponent<DriveCar>();
        driver1 = GetComponent<DriveCar1>();
        RestartButton.gameObject.SetActive(false);
        MainmenuButton.gameObject.SetActive(false);
        levelSign = GameObject.Find("LevelNumber");
        youWinText = GameObject.Find("YouWinText");



    }

    void DoDamage()
    {
        TakeDamage(0.2f);
    }

    public void TakeDamage(float amount)
    {
        if (!alive)
            return;

        // Death is checked after subtracting, so the hit that brings health to zero ends the game.
        cur_health -= amount;
        if (cur_health <= 0)
        {
            GetComponent<Animator>().Play("Death");
            // The pairing is crossed: player1 disables DriveCar1 and player2 disables DriveCar. If
            // neither player is active, no driver is disabled.
            if (player1.activeInHierarchy)
            {
                driver1.enabled = false;
            }
            else if (player2.activeInHierarchy)
            {
                driver.enabled = false;
            }
            // Clamping to zero keeps later bar ratios and reads from going negative after an
            // overkill hit.
            cur_health = 0;
            gameOverText.SetActive(true);
            RestartButton.gameObject.SetActive(true);
            MainmenuButton.gameObject.SetActive(true);
            // The first child of this transform is shown on death, so the object needs at least
            // one child or GetChild throws.
            meeple = transform.GetChild(0);
            meeple.gameObject.SetActive(true);
            // Clearing alive makes every later TakeDamage return early, so this death block runs
            // once.
            alive = false;

        }

        SethealthBar();
    }

    public void SethealthBar()
    {
        // For example, 49.5 of 99 gives 0.5, a half-width bar. Clamping keeps the scale within 0
        // to 1.
        float ratio = cur_health / max_health;
        healthBar.transform.localScale = new Vector3(Mathf.Clamp(ratio, 0, 1), healthBar.transform.localScale.y, healthBar.transform.localScale.z);
    }

    public void DestroyBlock1(float range)
    {
        
        Ray ray = new Ray(lul2.transform.position, lul2.transform.forward);
        Debug.Log("dsadasdasdasdsad");

        RaycastHit hit;
        // The ray has no length limit, and only the nearest collider is checked, so anything
        // between the source and the Player stops the 2.5 damage.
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
    /// Like DestroyBlock1, but the ray starts from the "lul1" opponent and deals 5 instead of 2.5.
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
    /// Offsets the hit point 1.2 units out along the surface normal. For example, a hit at (0,0,0)
    /// on an upward-facing floor gives (0,1.2,0).
    /// </summary>
    public void DestroyBlockAt(RaycastHit hit)
    {
        Vector3 pos;


        pos = hit.point;
        pos += hit.normal * 1.2f;




    }
}
