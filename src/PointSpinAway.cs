/*
 * Records its starting height and picks a texture by ScoreModifier: 1 gives EasyTexture, 3 gives
 * HardTexture, and other values keep the material's texture. SpinAway lifts the object 0.2 units
 * per frame and, once it is 2 above the start, rolls it about z by an angle that grows each frame.
 * It destroys the object above height 30, or at once if the game is paused.
 */
using UnityEngine;
using System.Collections;

public class PointSpinAway : MonoBehaviour
{      
  public Texture2D EasyTexture;
  public Texture2D HardTexture;  
  private int s;
  private float StartY;
  
   void Start()
   {
      StartY = transform.position.y;  
      
      if (GlobalVars.ScoreModifier == 1) 
      { 
         renderer.material.mainTexture = EasyTexture;       
      }    
      
      if (GlobalVars.ScoreModifier == 3) 
      { 
         renderer.material.mainTexture = HardTexture;
      }     
   }
  
   public IEnumerator SpinAway()
   {
      while (transform.position.y <= 30)
      {
         if (GlobalVars.GamePaused == true) {Destroy(gameObject); yield break;}
         Vector3 position = transform.position;
         position.y += 0.2f;
         transform.position = position;
         yield return new WaitForEndOfFrame();
         
         if (transform.position.y > StartY + 2)
         {   
            transform.Rotate(0, 0, s);
            s++;
         }
      }
      
      Destroy (gameObject);
   }
}
