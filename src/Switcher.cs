/*
 * Each call applies the stored flag and then flips it, so the first call deactivates lampochka
 * because the flag starts false.
 */
using UnityEngine;

public class Switcher : MonoBehaviour
{
    public GameObject lampochka;
    private bool isActive;
    public void SwitchLight()
    {
        lampochka.SetActive(isActive);
        isActive = !isActive;
    }
}
