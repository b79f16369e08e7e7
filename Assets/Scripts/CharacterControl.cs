/*
 * Moves a character from cross-platform joystick axes each physics step, turning it to face the
 * input direction and switching a run animation on and off. When the shared GameManager's
 * IsAttacking flag is set, FixedUpdate calls Attacker, which halts motion for that step, plays the
 * attack, destroys terrain through ModifyTerrain1 and clears the flag. Trigger contacts with
 * pick-ups raise a count shown in a UI text, with a win message when it reaches eight; attacks
 * raise a separate count that brings a failure message from eleven on.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.CrossPlatformInput;

public class CharacterControl : MonoBehaviour
{
    [SerializeField] private int moveSpeed;
    [SerializeField] private int jumpHeight;
    Animator anim;
    int count;
    int boxcount;
    public Text countText;
    public Text boxcountText;
    public Text winText;
    public float raycastMaxDistance = 2;
    // Use this for initialization
    public void Start()
    {
        anim = GetComponent<Animator>();
       
        count = 0;
        boxcount = 0;
        SetCountText();
        SetboxCountText();
        // initializing the winText
        winText.text = " ";
        // Starts at 1; FixedUpdate raises it to 8 on the first step with input, and Attacker drops
        // it to 0.
        moveSpeed = 1;
        GetComponent<Animator>().Play("run");
    }
    public void FixedUpdate()
    {
         var horizontalAxis = CrossPlatformInputManager.GetAxis("Horizontal");
         var verticalAxis = CrossPlatformInputManager.GetAxis("Vertical");

        Vector3 movement = new Vector3(horizontalAxis, 0.0f, verticalAxis);

        if (movement != Vector3.zero)
        {
            moveSpeed = 8;
            anim.SetBool("run", true);
            // LookRotation needs a non-zero vector, which the check above guarantees; input
            // (1,0,0) makes the character face +X.
            transform.rotation = Quaternion.LookRotation(movement, Vector3.up);
        }
        else
        {
            anim.SetBool("run", false);
        }
        // With no input the movement is zero, so position holds whatever moveSpeed is; at speed 8,
        // full input (1,0,0) over a 0.02 s step moves 0.16 units.
        transform.position += movement * Time.deltaTime * moveSpeed;
        if (Singleton<GameManager>.Instance.IsAttacking == true)
        {
            Attacker();
        }
    }
    public void Attacker()
    {
        var horizontalAxis = CrossPlatformInputManager.GetAxis("Horizontal");
        var verticalAxis = CrossPlatformInputManager.GetAxis("Vertical");

        Vector3 movement = new Vector3(horizontalAxis, 0.0f, verticalAxis);
        // The assignment sets moveSpeed to 0 and yields 0, so this step adds nothing; moveSpeed
        // stays 0 until a later step with input sets it back to 8.
        transform.position += movement * Time.deltaTime * (moveSpeed = 0);

        anim.SetBool("run", false);
        GetComponent<Animator>().Play("attack");
        anim.SetTrigger("attack");
        Debug.Log("f");
        Singleton<ModifyTerrain1>.Instance.DestroyBlock(8f);
        boxcount = boxcount + 1;
        SetboxCountText();
        // Clearing the flag here makes one set of IsAttacking yield one attack, one DestroyBlock
        // call and one added box.
        Singleton<GameManager>.Instance.IsAttacking = false;
    }
    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.CompareTag("Pick Up"))
        {
            // Deactivating the pick-up keeps it from triggering again, so each one counts once.
            other.gameObject.SetActive(false);
            count = count + 1;
            SetCountText();
        }
    }
    void SetCountText()
    {
        countText.text = "Count: " + count.ToString();
        if (count == 8)
        {
            winText.text = "you win";
        }
    }
    void SetboxCountText()
    {
        // Unlike SetCountText, this writes no counter text; it only replaces winText once boxcount
        // reaches 11, overwriting any win message.
        if (boxcount >= 11)
        {
            winText.text = "You Failed,Try Again";
        }
    }
   
}
