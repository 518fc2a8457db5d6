/*
 * Flips between two textures every 0.1 seconds while Anim is true. For each physics step a
 * non-Spring collider stays in its trigger, it sets that body's velocity along one axis and plays
 * Whoosh for the Player.
 */
using UnityEngine;
using System.Collections;

public class SpeederBlock : MonoBehaviour
{   
   private Renderer CachedRenderer;
   public AudioClip Whoosh;   
   public Texture2D SwapTexture1;
   public Texture2D SwapTexture2;
   public Transform PlayerBall;
   public bool Anim = true;
   public int Force = 1200;
   public bool IsForward;
   public bool IsRight;
   public bool SwapToLR;

   void Awake()
   {   
      CachedRenderer = renderer;
   }
   
   public IEnumerator FlipFlop()
   {      
      while (Anim == true)
      {
         CachedRenderer.material.mainTexture = SwapTexture2;
         yield return new WaitForSeconds(0.1f);     
         CachedRenderer.material.mainTexture = SwapTexture1; 
         yield return new WaitForSeconds(0.1f);
      }
   }

   void Start()
   {
      StartCoroutine("FlipFlop");
   }
   
   void OnTriggerStay(Collider other) 
   {
      if (other.gameObject.CompareTag ("Spring")) return;
      
      if (other.gameObject.CompareTag ("Player"))
         audio.PlayOneShot(Whoosh);
      
      // Force / 5 is integer division, so 1200 gives 240. SwapToLR picks the x or z axis, IsRight
      // or IsForward picks the sign, and only that component is replaced.
      if (IsForward == true && SwapToLR == false) {Vector3 velocity = other.rigidbody.velocity; velocity.z = Force / 5; other.rigidbody.velocity = velocity;}
      if (IsForward == false && SwapToLR == false) {Vector3 velocity = other.rigidbody.velocity; velocity.z = - (Force / 5); other.rigidbody.velocity = velocity;}
      if (IsRight == true && SwapToLR == true) {Vector3 velocity = other.rigidbody.velocity; velocity.x = Force / 5; other.rigidbody.velocity = velocity;}
      if (IsRight == false && SwapToLR == true) {Vector3 velocity = other.rigidbody.velocity; velocity.x = - (Force / 5); other.rigidbody.velocity = velocity;}
   }
}
