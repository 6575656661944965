/*
 * Uses a scrollbar as a water gauge that drains slowly and refills while something stays in the
 * trigger.
 */
using UnityEngine;
using UnityEngine.UI;

public class GRYADKA : MonoBehaviour
{
    public Scrollbar urovenVodi;
    private void Start()
    {
        urovenVodi.size = 1;
    }
    private void Update()
    {
        // A full gauge empties in 100 seconds, and staying in the trigger adds a net 0.09 per
        // second.
        urovenVodi.size -= 0.01f * Time.deltaTime;
    }
    private void OnTriggerStay(Collider other)
    {
        urovenVodi.size += 0.1f * Time.deltaTime;
    }
}
