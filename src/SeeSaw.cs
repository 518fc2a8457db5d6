/*
 * Plays Bump and puts the rigidbody back to sleep after each collision with a visible, non-Player
 * object.
 */
using UnityEngine;

public class SeeSaw : MonoBehaviour
{   
   public AudioClip Bump;

   void Start()
   {     
      rigidbody.Sleep();
   }
   
   void Reset()
   {   
   }
   
   void OnCollisionEnter(Collision other)
   {
      if (other.gameObject.CompareTag("Player") || renderer.isVisible == false) return;
      audio.PlayOneShot(Bump);
      rigidbody.Sleep();
   }
}
