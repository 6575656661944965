using UnityEngine;
public class CARMOVE : MonoBehaviour
{
    public float speed = 15f;
    public float rotateSpeed = 350f;
    private void Update()
    {
        float v = Input.GetAxisRaw("Vertical");
        float h = Input.GetAxisRaw("Horizontal");
        // Steering turns at rotateSpeed degrees per second scaled by the raw axis.
        transform.Rotate(new Vector3(0, rotateSpeed, 0) * Time.deltaTime * h);
        // Force along the car's own Z is added once per rendered frame: 15 forward, -15 back.
        GetComponent<Rigidbody>().AddRelativeForce(new Vector3(0, 0, speed) * v);
    }
}
