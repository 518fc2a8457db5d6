/*
 * When any collider enters, plays the pad's audio unless it is already playing. It then sets
 * PlayerBall's velocity in each direction flagged on the pad and starts a short push-out,
 * pull-back motion of the pad.
 */
using UnityEngine;
using System.Collections;

public class SpringPad : MonoBehaviour
{   
   public bool Forward;
   public bool Backward;
   public bool Left;
   public bool Right;
   public Transform PlayerBall;
   private int i;
   private int i2;
   private bool Triggered;
   public float springiness;
   
   
   void OnTriggerEnter(Collider other) 
   {   
      if (!audio.isPlaying) audio.Play();
   
      // Only the flagged component is replaced, and only on PlayerBall, not on the collider that
      // entered. For example, a springiness of 100 sets it to 20. If several flags are true, each
      // one applies.
      if (Forward == true) {Vector3 velocity = PlayerBall.rigidbody.velocity; velocity.z = springiness / 5; PlayerBall.rigidbody.velocity = velocity;}
      if (Backward == true) { Vector3 velocity = PlayerBall.rigidbody.velocity; velocity.z = -springiness / 5; PlayerBall.rigidbody.velocity = velocity;}
      if (Right == true) {Vector3 velocity = PlayerBall.rigidbody.velocity; velocity.x = springiness / 5; PlayerBall.rigidbody.velocity = velocity;}
      if (Left == true) {Vector3 velocity = PlayerBall.rigidbody.velocity; velocity.x = -springiness / 5; PlayerBall.rigidbody.velocity = velocity;}  
      
      StartCoroutine("AnimateSpring");
   }
   
   IEnumerator AnimateSpring() 
   {   
      // While an animation is running, a new entry returns at once, so movements don't stack.
      // Triggered clears only after every flagged direction has played, in the order Left, Right,
      // Forward, Backward.
      if (Triggered == false)
      {
         Triggered = true;
         
      if (Left == true)
         {
         // Each loop runs for 11 frames (0 to 10), so the pad moves 1.1 units out and then 1.1
         // units back to where it started.
         for (i = 0; i <= 10; i++) {Vector3 position = transform.position; position.x -= .1f; transform.position = position; yield return new WaitForEndOfFrame();}
         for (i2 = 0; i2 <= 10; i2++) {Vector3 position = transform.position; position.x += .1f; transform.position = position; yield return new WaitForEndOfFrame();}
         }
         
     if (Right == true)
         {
         for (i = 0; i <= 10; i++) {Vector3 position = transform.position; position.x += .1f; transform.position = position; yield return new WaitForEndOfFrame();}
         for (i2 = 0; i2 <= 10; i2++) {Vector3 position = transform.position; position.x -= .1f; transform.position = position; yield return new WaitForEndOfFrame();}
         }
         
     if (Forward == true)
         {
         for (i = 0; i <= 10; i++) {Vector3 position = transform.position; position.z += .1f; transform.position = position; yield return new WaitForEndOfFrame();}
         for (i2 = 0; i2 <= 10; i2++) {Vector3 position = transform.position; position.z -= .1f; transform.position = position; yield return new WaitForEndOfFrame();}
         }
         
     if (Backward == true)
         {
         for (i = 0; i <= 10; i++) {Vector3 position = transform.position; position.z -= .1f; transform.position = position; yield return new WaitForEndOfFrame();}
         for (i2 = 0; i2 <= 10; i2++) {Vector3 position = transform.position; position.z += .1f; transform.position = position; yield return new WaitForEndOfFrame();}     
         }  
         
      Triggered = false;
      }
   }
}
