/*
 * Puts its rigidbody to sleep at start. Main stores the current position. Reset stops all motion,
 * moves the crate 10 units above that stored position and zeroes the rotation's x, y and z
 * components.
 */
using UnityEngine;

[System.Serializable]
public class ScriptCrate : MonoBehaviour
{   
   private float startingPositionX;
   private float startingPositionY;
   private float startingPositionZ;
   
   void Start()
   {     
      rigidbody.Sleep();
   }
   
   void Reset()
   {   
      transform.rigidbody.velocity = Vector3.zero;
      transform.rigidbody.angularVelocity = Vector3.zero;
      Vector3 position = transform.position;
      position.x = startingPositionX;
      position.y = startingPositionY + 10;
      position.z = startingPositionZ;
      transform.position = position;
      Quaternion rotation = transform.rotation;
      rotation.x = 0;
      rotation.y = 0;
      rotation.z = 0;
      transform.rotation = rotation;
   }
   
   void Main()
   {
      startingPositionX = transform.position.x;
      startingPositionY = transform.position.y;
      startingPositionZ = transform.position.z;
   }
}
