/*
 * Enemy that fires one bullet whenever a player-tagged object enters its trigger, and dies once
 * bullet damage empties its health.
 */
using UnityEngine;

public class enemyController : MonoBehaviour
{
    public int enemCurHlth;
    public int enemMaxHlth;
    public GameObject bullet;
    public Transform firePoint;

    // Start is called before the first frame update
    void Start()
    {
        enemCurHlth = enemMaxHlth;
    }

    private void OnTriggerEnter2D(Collider2D other)
    {
        if(other.gameObject.tag.Contains("Player"))
        {
            Shoot();
        }
    }
    public void Damaged(int dam)
    {
        enemCurHlth -= dam;
        // For example, maxHlth 100 and 20-damage bullets means the fifth hit kills.
        if(enemCurHlth <= 0)
        {
            Die();
        }
    }
    void Die()
    {
        Destroy(gameObject);
    }
    void Shoot()
    {
        Instantiate(bullet, firePoint.position, firePoint.rotation);
    }
}
