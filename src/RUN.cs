/*
 * Moves forward or back at 20 units per second and turns at 100 degrees per second from raw axis
 * input.
 */
using UnityEngine;
public class RUN : MonoBehaviour
{
    private void Update()
    {
        float v = Input.GetAxisRaw("Vertical");
        float h = Input.GetAxisRaw("Horizontal");
        transform.Translate(Vector3.forward * Time.deltaTime * 20 * v);
        transform.Rotate(Vector3.up * Time.deltaTime * 100 * h);
    }
}
