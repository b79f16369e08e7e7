/*
 * Drives a second animated character the same tank-style way: the vertical axis moves it along its
 * facing and the horizontal axis turns it, both scaled by per-second rates and frame time. Any of
 * GameManager's attacking, running or idle flags makes Update call Attacker, which plays the
 * attack, calls DestroyBlock(5) on both health singletons and clears the three flags. While it
 * runs, Update also keeps the rigidbody non-kinematic, hides the attack1 button and disables the
 * chase4 and chase5 singletons. A "popp1" trigger switches the animator into hit on entry and back
 * to idle on exit.
 */
using UnityEngine;
using UnityStandardAssets.CrossPlatformInput;

public class DriveCar1 : Singleton<DriveCar1>
{
    GameObject character;
    public Rigidbody rb;
    public float speed = 10.0f;
    public float rotationSpeed = 25.0f;
    public float raycastMaxDistance = 2;
    Animator anim;
    GameObject button1;

    // Use this for initialization
    public void Start()
    
    {
        anim = GetComponent<Animator>();
        rb = GetComponent<Rigidbody>();
        character = GameObject.FindGameObjectWithTag("Player");
        // Has to exist when Start runs, because Update calls SetActive on it each frame unchecked.
        button1 = GameObject.FindGameObjectWithTag("attack1");
        GetComponent<Animator>().Play("run");
    }

    // Update is called once per frame
    void Update()
    {
        // Set every frame, so the body stays physics-driven even if Attacker2 or anything else
        // changed it.
        rb.isKinematic = false;
        var translation = CrossPlatformInputManager.GetAxis("Vertical") * speed;
        var rotation = CrossPlatformInputManager.GetAxis("Horizontal") * rotationSpeed;

        // Only tested against zero; x carries the turn amount rather than sideways motion.
        Vector3 movement = new Vector3(rotation, 0.0f, translation);
      
        if (movement != Vector3.zero)
        {
            anim.Play("Run");
            anim.SetBool("run", true);
            // At speed 10, full input and a 0.02 s frame, the character moves 0.2 units forward
            // and, at rotationSpeed 25, turns 0.5 degrees.
            translation *= Time.deltaTime;
            rotation *= Time.deltaTime;
            transform.Translate(0, 0, translation);
            transform.Rotate(0, rotation, 0);
        }
        else
        {
            anim.SetBool("run", false);
        }


        
        // Attacker clears these flags, so one press gives one attack.
        if (Singleton<GameManager>.Instance.IsAttacking == true || Singleton<GameManager>.Instance.IsRunning == true || Singleton<GameManager>.Instance.Isidle == true)
        {
            Attacker();
        }
       
        if (gameObject.activeInHierarchy)
        {
            // Hidden each frame along with both chase scripts, so they stay off whatever
            // re-enables them between frames.
            button1.SetActive(false);
           
            Singleton<chase4>.Instance.enabled = false;
            Singleton<chase5>.Instance.enabled = false;


        }

    }

    
    public void Attacker()
    {
        
        anim.SetTrigger("attack");
        // Each attack costs both health singletons 5 at once, with no range check here.
        Singleton<HealthScript1>.Instance.DestroyBlock(5f);
        Singleton<HealthScript2>.Instance.DestroyBlock(5f);
        anim.SetBool("isidle", true);
        Singleton<GameManager>.Instance.IsAttacking = false;
        Singleton<GameManager>.Instance.IsRunning = false;
        Singleton<GameManager>.Instance.Isidle = false;

    }
    public void Attacker2()
    {
        // Makes the body respond to physics, then plays the second attack and returns to idle.
        rb.isKinematic = false;
        Debug.Log("f");
        anim.SetTrigger("attack2");
        anim.SetBool("isidle", true);

    }
    public void eater()
    {
        // Triggers the eating animation and sets idle for the animator to return to.
        anim.SetTrigger("eating");
        anim.SetBool("isidle", true);


    }

    void OnTriggerEnter(Collider other)
    {
        // Entering a "popp1" trigger drops idle and plays the hit; OnTriggerExit restores idle.
        if (other.gameObject.CompareTag("popp1"))
        {
            anim.SetBool("isidle", false);
            anim.SetTrigger("hit");
            Debug.Log("awesome man u did it");


        }

    }
    void OnTriggerExit(Collider other)
    {
        if (other.gameObject.CompareTag("popp1"))
        {
            anim.SetBool("isidle", true);
            Debug.Log("awesome man u did it");

        }

    }

}
