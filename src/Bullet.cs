/*
 * Flies a projectile straight ahead and, on its first trigger contact, deals 20 damage to any
 * player or enemy hit, then destroys itself.
 */
using UnityEngine;
public class Bullet : MonoBehaviour
{
    public float speed = 20f;
    Rigidbody2D bulRb;
    // Start is called before the first frame update
    void Start()
    {
        bulRb = GetComponent<Rigidbody2D>();
        // Direction comes from the spawn rotation.
        bulRb.velocity = transform.right * speed;
    }

    private void OnTriggerEnter2D(Collider2D other)
    {
        Movement plMove = other.GetComponent<Movement>();
        enemyController enemCon = other.GetComponent<enemyController>();
        if (enemCon != null)
        {
            enemCon.Damaged(20);
        }
        if (plMove != null)
        {
            plMove.Damaged(20);
        }
        Destroy(gameObject);
    }
}
