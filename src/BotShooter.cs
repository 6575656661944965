/*
 * Fires a projectile at the player every shootingRate seconds, using a cooldown that counts down
 * each frame.
 */
using UnityEngine;
public class BotShooter : MonoBehaviour
{
    public Transform player;
    public GameObject projectile;
    public float shootingRate = 2f;

    private float shootCooldown;

    void Start()
    {
        // Because the cooldown starts at zero, the first shot fires on the first Update.
        shootCooldown = 0f;
    }

    void Update()
    {
        if (shootCooldown > 0)
        {
            shootCooldown -= Time.deltaTime;
        }

        if (CanShoot())
        {
            shootCooldown = shootingRate;
            ShootProjectile();
        }
    }

    bool CanShoot()
    {
        return shootCooldown <= 0f;
    }

    void ShootProjectile()
    {
        GameObject newProjectile = Instantiate(projectile, transform.position, Quaternion.identity);

        Rigidbody projectileRb = newProjectile.GetComponent<Rigidbody>();
        float speed = 10f; 
        // The aim is fixed when the projectile spawns, so it flies straight at 10 units per second
        // toward where the player was at that moment and does not follow later movement.
        Vector3 direction = (player.position - transform.position).normalized;
        projectileRb.velocity = direction * speed;
    }
}
