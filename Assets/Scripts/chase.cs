using UnityEngine;

/// <summary>
/// An opponent's chase: while enabled it turns toward its player, walks up to it and, in reach,
/// strikes once every attackInterval seconds.
/// </summary>
public abstract class chase : MonoBehaviour
{
    public Transform player;
    public float speed = 2.0f;
    public float reach = 1.5f;
    public float attackInterval = 1.0f;
    float nextStrike;

    // Update is called once per frame
    void Update()
    {
        Vector3 toPlayer = player.position - transform.position;
        toPlayer.y = 0.0f;
        transform.rotation = Quaternion.LookRotation(toPlayer, Vector3.up);
        if (toPlayer.magnitude > reach)
        {
            transform.position += toPlayer.normalized * speed * Time.deltaTime;
        }
        else if (Time.time >= nextStrike)
        {
            Strike();
            nextStrike = Time.time + attackInterval;
        }
    }

    protected abstract void Strike();
}
