/*
 * Drives a walker: vertical input moves it along its own forward axis, the mouse turns both the
 * body and a separate head object, and pressing F while the head looks at a "coin" within 5 units
 * toggles a lamp. Touching green, red or yellow coins adds to a private money counter.
 */
using UnityEngine;

public class BobMove : MonoBehaviour
{
    public float speed = 10f;
    public float rotate = 300f;
    private int money = 0;

    public GameObject golova;
    public float golovaX;
    public float golovaY;

    public GameObject lamp;
    void Update()
    {
        float v = Input.GetAxisRaw("Vertical");
        transform.Translate(v * speed * Vector3.forward * Time.deltaTime);
      
        float MouseX = Input.GetAxis("Mouse X");
        float MouseY = Input.GetAxis("Mouse Y");
        golovaX += MouseX;
        golovaY += MouseY;
        // Pitch builds up from raw mouse deltas with no limit, so it is clamped to plus or minus
        // 50 degrees, while yaw is left to grow freely.
        golovaY = Mathf.Clamp(golovaY, -50, 50);
        golova.transform.rotation = Quaternion.Euler(-golovaY, golovaX, 0);


        transform.Rotate(Vector3.up * MouseX);

        Ray ray = new Ray(golova.transform.position, golova.transform.forward * 5);
        Debug.DrawRay(golova.transform.position, golova.transform.forward * 5, Color.red);
        RaycastHit hit;
        Physics.Raycast(ray, out hit, 5);
        // When the cast hits nothing, hit.collider stays null, so it is checked before the tag.
        if (hit.collider && hit.collider.tag == "coin" && Input.GetKeyDown(KeyCode.F))
        {
            lamp.active = !lamp.active;
        }
    }
    private void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "coinGreen")
        {
            // Coin values are 10, 50 and 100, and each coin is destroyed so it counts only once.
            money += 10;
            Destroy(other.gameObject);
        }
        if (other.gameObject.tag == "coinRed")
        {
            money += 50;
            Destroy(other.gameObject);
        }
        if (other.gameObject.tag == "coinYellow")
        {
            money += 100;
            Destroy(other.gameObject);
        }
    }
}
