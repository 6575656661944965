/*
 * Destroys any object tagged "mount" that enters this trigger.
 */
using UnityEngine;

public class Water : MonoBehaviour
{
    
    private void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.CompareTag("mount"))
            Destroy(other.gameObject);
    }
}
