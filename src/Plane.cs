/*
 * Steers a plane: horizontal input rolls it about the z axis, and holding W moves it along its
 * local up axis. Four UI texts show its health, name, speed and flying flag.
 */
using UnityEngine;
using UnityEngine.UI;
public class Plane : MonoBehaviour
{
    [Range(0,100)]
    public float speed = 10f;
    public float rotateSpeed = 10f;
    private int health = 100;
    string name = "Airbus A380";

    public Text integer;
    public Text str;
    public Text flot;
    public Text boool;

    private bool isFly;


    /// <summary>
    /// The texts are filled only here, so values that change later do not update them.
    /// </summary>
    private void Start()
    {
        integer.text = health.ToString();
        str.text = name;
        flot.text = speed.ToString();
        boool.text = isFly.ToString();
    }
    private void Update()
    {
        PlayerMove();
    }

    private void PlayerMove()
    {
     float h = Input.GetAxisRaw("Horizontal");
      transform.Rotate(Vector3.back * h * rotateSpeed * Time.deltaTime);
        // isFly is true only in frames where W is held, and it is cleared in every other frame.
        if (Input.GetKey(KeyCode.W)) { isFly = true;  transform.Translate(Vector2.up * speed * Time.deltaTime); }
            else { isFly = false; }
    }
}
