/*
 * Turns the Turet object around its vertical axis with horizontal mouse movement, scaled by
 * AntiSpeed.
 */
using UnityEngine;
public class MoveTuret : MonoBehaviour
{
    public GameObject Turet;
    public float AntiSpeed = 10;
    void Update()
    {
        Turet.transform.Rotate(Vector3.up * Input.GetAxis("Mouse X") * AntiSpeed * Time.deltaTime);
    }
}
