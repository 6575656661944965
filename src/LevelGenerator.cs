/*
 * At start, places kolichestvoRaz copies of randomly chosen prefabs at random positions at height
 * Y, each with a random yaw.
 */
using UnityEngine;

public class LevelGenerator : MonoBehaviour
{
    public Transform[] prefabs = new Transform[3];
    public int kolichestvoRaz = 50;
    public float Y;
    public int maxX = 100;
    public int maxZ = 100;

    void Start()
    {
        for (int i = 0; i < kolichestvoRaz; i++)
        {
            // The integer overload applies, so x is a whole number from -maxX to maxX-1, for
            // example -100 to 99.
            float x = Random.Range(-maxX, maxX);
            float z = Random.Range(-maxZ, maxZ);
            int n = Random.Range(0, prefabs.Length);
            Quaternion rot = Quaternion.Euler(0, Random.Range(0, 360), 0);
            Instantiate(prefabs[n], new Vector3(x, Y, z), rot);

        }
    }
}
