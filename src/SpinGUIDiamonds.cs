/*
 * Shows how many diamonds are left on the current level through four textures and spins the object
 * away when asked.
 */
using UnityEngine;
using System.Collections;

public class SpinGUIDiamonds : MonoBehaviour
{    
   public Texture2D ThreeRemaining;
   public Texture2D TwoRemaining;
   public Texture2D OneRemaining;
   public Texture2D ZeroRemaining;

   private int s;

   /// <summary>
   /// Counts of 3 down to 0 select their own texture. Any other count leaves the current texture.
   /// </summary>
   public void TextureSwap()
   {
      if (GlobalVars.DiamondsRemaining[GlobalVars.CurrentLevel] == 3) renderer.material.mainTexture = ThreeRemaining;
      if (GlobalVars.DiamondsRemaining[GlobalVars.CurrentLevel] == 2) renderer.material.mainTexture = TwoRemaining;
      if (GlobalVars.DiamondsRemaining[GlobalVars.CurrentLevel] == 1) renderer.material.mainTexture = OneRemaining;
      if (GlobalVars.DiamondsRemaining[GlobalVars.CurrentLevel] == 0) renderer.material.mainTexture = ZeroRemaining;
   }
   
   public IEnumerator SpinAway()
   {
      // Captured when the coroutine starts, so rolling begins 3 units above wherever it was then.
      // Like the point version, it rises 0.2 units per frame and is destroyed above 30 or on
      // pause.
      var StartY = transform.position.y;
   
      while (transform.position.y <= 30)
      {
         if (GlobalVars.GamePaused == true) {Destroy(gameObject); yield break;}
         Vector3 position = transform.position;
         position.y += 0.2f;
         transform.position = position;
         yield return new WaitForEndOfFrame();
         
         if (transform.position.y > StartY + 3)
         {   
            transform.Rotate(0, 0, s);
            s++;
         }
      }
      
      Destroy (gameObject);
   }
}
