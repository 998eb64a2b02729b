/*
 * Drives the player: input becomes a physics force, Jump spawns bullets, and damage lowers health
 * kept in PlayerStatManager.
 */
using UnityEngine;




public class Movement : MonoBehaviour
{
    public float speed;

    Rigidbody2D rb;
    private float moveInputx;
    private float moveInputy;
    public GameObject bullet;
    PlayerStatManager plManager;


    // Start is called before the first frame update
    void Start()
    {
       rb = GetComponent<Rigidbody2D>();
        plManager = FindObjectOfType<PlayerStatManager>();
    }
    void FixedUpdate()
    {
        
        moveInputy = Input.GetAxisRaw("Vertical");
        moveInputx = Input.GetAxisRaw("Horizontal");
        Vector2 direction = new Vector2(moveInputx, moveInputy);
        
        // Raw axes give -1, 0 or 1, so diagonal force is about 1.41 times speed.
        rb.AddForce(direction * speed);
        if(Input.GetButton("Jump"))
        {
            // Fires every physics step while the button is held.
            Shoot();
        }

    }
    private void Shoot() 
    {
        // The spawn rotation sets the bullet's flight direction.
        Instantiate(bullet, transform.position, transform.rotation);
    }
    public void Damaged(int dam)
    {
        plManager.curHlth -= dam;
        if (plManager.curHlth <= 0)
        {
            Die();
        }
    }
    void Die()
    {
        Destroy(gameObject);
    }
}
