/*
 * While Fire1 is held, spawns a projectile at the shot point, pushes it forward with a physics
 * force and plays a sound, at most once per shotRate seconds.
 */
using UnityEngine;
public class Bollet : MonoBehaviour
{
    public GameObject projectile;
    public Transform shotPoint;
    public AudioClip shotSound;

    public float shotForce = 1500f;
    public float shotRate = 0.5f;

    private float nextShotTime;

    private void Update()
    {
        if (Input.GetButton("Fire1") && Time.time > nextShotTime)
        {
            GetComponent<AudioSource>().PlayOneShot(shotSound);
            // The next allowed time is set when firing, so at 0.5 seconds a held button fires
            // about twice a second.
            nextShotTime = Time.time + shotRate;
            Shoot();
        }
    }

    private void Shoot()
    {
        GameObject proj = Instantiate(projectile, shotPoint.position, shotPoint.rotation);
        proj.GetComponent<Rigidbody>().AddForce(shotPoint.forward * shotForce);

    }
 }
