/*
 * Moves and turns the object from keyboard input and rotates a Tower object with the mouse.
 */
using UnityEngine;

public class POP : MonoBehaviour
{
    public float speed = 10f;
    public float rotate = 300f;
    public GameObject Tower;

    void Update()
    {
        Move();
    }

    void Move()
    {
        float h = Input.GetAxisRaw("Horizontal");
        float v = Input.GetAxisRaw("Vertical");
        // Forward input moves along the local x axis, and v = 1 moves toward negative x.
        transform.Translate(-v * speed * Vector3.right * Time.deltaTime);
        transform.Rotate(h * rotate * Vector3.up * Time.deltaTime);

        float MouseX = Input.GetAxis("Mouse X");
        // The raw mouse delta is used without scaling by deltaTime.
        Tower.transform.Rotate(Vector3.forward * (MouseX));
    }
}
