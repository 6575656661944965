/*
 * Spins the object around its vertical axis at 50 degrees per second.
 */
using UnityEngine;

public class KRUTIT : MonoBehaviour
{
    private void Update()
    {
        transform.Rotate(Vector3.up * 50 * Time.deltaTime);
    }
}
