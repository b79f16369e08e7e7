/*
 * Drives an animated character tank-style from cross-platform input: the vertical axis moves it
 * along its own facing and the horizontal axis turns it about the up axis, each scaled by a
 * per-second rate and frame time. Each frame, any of GameManager's attacking, running or idle
 * flags makes Update call Attacker, which plays the attack, calls DestroyBlock(5) on both health
 * singletons and clears all three flags. While it runs, Update also hides the attack2 button and
 * disables the chase2 and chase6 singletons. Entering or leaving a "popp1" trigger switches the
 * animator between hit and idle.
 */
using UnityEngine;
using UnityStandardAssets.CrossPlatformInput;

public class DriveCar : Singleton<DriveCar>
{
    GameObject character;
    public Rigidbody rb;
    public float speed = 10.0f;
    public float rotationSpeed = 25.0f;
    public float raycastMaxDistance = 2;

    Animator anim;
    GameObject whitetiger1;
    GameObject button2;
   
    // Use this for initialization
    public void Start()

    {
        anim = GetComponent<Animator>();
        rb = GetComponent<Rigidbody>();
        character = GameObject.FindGameObjectWithTag("Player");
        // Must be found here, since Update calls SetActive on it every frame without a check.
        button2 = GameObject.FindGameObjectWithTag("attack2");
        GetComponent<Animator>().Play("run");

    }

    // Update is called once per frame
    void Update()
    {
        var translation = CrossPlatformInputManager.GetAxis("Vertical") * speed;
        var rotation = CrossPlatformInputManager.GetAxis("Horizontal") * rotationSpeed;

        // Serves only to test for any input; its x slot holds the turn amount, not a sideways
        // move.
        Vector3 movement = new Vector3(rotation, 0.0f, translation);

        if (movement != Vector3.zero)
        {
            anim.Play("Run");
            anim.SetBool("run", true);
            // Scaling after the check turns per-second rates into per-frame steps: speed 10, full
            // forward input and a 0.02 s frame move 0.2 units, and rotationSpeed 25 with full turn
            // input rotates 0.5 degrees.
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
        if(gameObject.activeInHierarchy)
        {
            // Repeated every frame, so the button and both chase scripts stay off while this
            // character is driven.
            button2.SetActive(false);
            Singleton<chase2>.Instance.enabled = false;
            Singleton<chase6>.Instance.enabled = false;
        }
       
      
        


    }
    public void Attacker()
    {
        
        anim.SetTrigger("attack");
        // Both health singletons take the same 5 per attack; nothing here checks distance or
        // facing.
        Singleton<HealthScript1>.Instance.DestroyBlock(5f);
        Singleton<HealthScript2>.Instance.DestroyBlock(5f);
        anim.SetBool("isidle", true);
        Singleton<GameManager>.Instance.IsAttacking = false;
        Singleton<GameManager>.Instance.IsRunning = false;
        Singleton<GameManager>.Instance.Isidle = false;

    }
    public void Attacker2()
    {
        // Hands the rigidbody to physics before playing the second attack, then returns the
        // animator to idle.
        rb.isKinematic = false;
        Debug.Log("f");
        anim.SetTrigger("attack2");
        anim.SetBool("isidle", true);

    }
    public void eater() 
    {
        // Plays the eating animation and sets idle, so the animator settles back once it ends.
        anim.SetTrigger("eating");
        anim.SetBool("isidle", true);


    }
    void OnTriggerEnter(Collider other)
    {
        // Paired with OnTriggerExit: touching a "popp1" object leaves idle and fires the hit
        // trigger, and leaving it restores idle.
        if(other.gameObject.CompareTag("popp1"))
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
