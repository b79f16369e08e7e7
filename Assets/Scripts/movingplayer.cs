/*
 * Pushes a Rigidbody each physics step with a force proportional to the raw input axes, so
 * velocity builds up under mass and drag rather than being set directly.
 */
using UnityEngine;

public class movingplayer : MonoBehaviour
{
    Rigidbody rb;
    public float speed;
    // Start is called before the first frame update
    void Start()
    {
        rb = GetComponent<Rigidbody>();
    }
    private void FixedUpdate()
    {
        float moveHor = Input.GetAxis("Horizontal");
        float moveVert = Input.GetAxis("Vertical");
        Vector3 movement = new Vector3(moveHor, 0.0f, moveVert);

        // With speed 10 and full right input the force is (10, 0, 0) every step.
        rb.AddForce(movement * speed);
    }
    private void OnTriggerEnter(Collider other)
    {
    }


}
