/*
 * Destroys any object tagged "Target" that this object collides with, and leaves itself in place.
 */
using UnityEngine;

public class ProjectileHit : MonoBehaviour
{
    void OnCollisionEnter(Collision collision)
    {
        if (collision.gameObject.tag == "Target")
        {
            Destroy(collision.gameObject);
        }
    }
}
