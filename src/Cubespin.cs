/*
 * Turns the object around its local z axis by speedRot times the frame time on each SpinObject
 * call.
 */
using UnityEngine;
public class Cubespin : MonoBehaviour
{
    [Range(0, 10)]
  public int speedRot;
  public void SpinObject()
  {
      transform.Rotate(0, 0, speedRot*Time.deltaTime); 
  }
}
