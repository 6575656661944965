using UnityEngine;
public class MoveTuret : MonoBehaviour
{
    public GameObject Turet;
    public float AntiSpeed = 10;
    void Update()
    {
      
    }
}
