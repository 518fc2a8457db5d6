/*
 * The first frame its height is exactly 0.01, starts a coroutine that destroys the object 1.5
 * seconds later.
 */
using UnityEngine;
using System.Collections;

public class Ripple : MonoBehaviour
{
   private bool Tripped;
   
   void Update()
   {
      if (transform.position.y == 0.01f && Tripped == false) 
      {
         Tripped = true;
         StartCoroutine("KillClone");
      }
   }
   
   IEnumerator KillClone()
      {
      yield return new WaitForSeconds(1.5f);
      Destroy (gameObject);
      }
}
