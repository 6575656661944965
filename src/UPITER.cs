/*
 * Spins the object around its vertical axis at 150 degrees per second.
 */
using UnityEngine;
public class UPITER : MonoBehaviour
{
    private void Update()
    {
        transform.Rotate(new Vector3(0, 150, 0) * Time.deltaTime);
    }
}
