/*
 * Turns a one-finger swipe into a change in the rigidbody's horizontal velocity. While the level
 * is running, Update compares the first touch's start position and time, recorded on its Began
 * phase, with its position on each Moved or Ended frame. The swipe angle picks x and z nudges,
 * which are scaled by swipe speed and the Sensitivity setting and added to the velocity. The
 * component removes itself at start when swipe control is off.
 */
using UnityEngine;

[System.Serializable]
public class PlayerSwipe : MonoBehaviour
{
   private float StartTime;    
   private float EndTime;
   private float SwipeTime;
   private Vector2 touchDeltaPosition;
   private float Nudge = 0;
   private Vector2 StartPos;
   private Vector2 EndPos;
   private int Speed = 0;
   private int MaxSpeed = 30;
   private float Adjacent;
   private float Opposite;
   private float T;
   private float NudgeX;
   private float NudgeZ;
   private float Percent;
   private float C;
   private float SwipeDistance;
   /// <summary>
   /// Minimum swipe length, in the pixel units of touch positions.
   /// </summary>
   private float MinimumSwipe = 20;
   private float Factor;
	
	void Start() 
   {    
      if (GlobalVars.UseSwipe == false)
      {
         Destroy (this);
      }
   }
    
    void Update()
    {
        if (!GlobalVars.LevelGetReady && !GlobalVars.PlayerDead && !GlobalVars.GamePaused)
        {
            Speed++;
          
            NudgeX = 0;
            NudgeZ = 0;
            
        rigidbody.AddForce(0,0,0);
        
        if (Input.touchCount > 0)
         if (Input.GetTouch(0).phase == TouchPhase.Began) 
         { 
            StartPos = Input.GetTouch(0).position;
            StartTime = Time.time;
         }
			
        // Only Moved and Ended frames continue past this point. A Began frame also returns here,
        // after StartPos is recorded, and so does a frame with no touch.
        if (Input.touchCount > 0)
        {
            if (( Input.GetTouch(0).phase != TouchPhase.Moved) && ( Input.GetTouch(0).phase != TouchPhase.Ended) ) {return;}
        }
            else {return;}
           
            EndPos = Input.GetTouch(0).position;
            
            Adjacent = EndPos.x - StartPos.x;
            Opposite = EndPos.y - StartPos.y;
            // Atan2 of (dx, dy) gives the angle from screen-up in radians, positive to the right,
            // from -π to π. The ranges below map it to x and z nudges.
            T = Mathf.Atan2(Adjacent, Opposite);
      
            touchDeltaPosition = Input.GetTouch(0).deltaPosition;
            SwipeDistance = (EndPos - StartPos).magnitude;
            EndTime = Time.time;
            
            // A release after at least 60 pixels (three times MinimumSwipe) uses a nudge of 2.
            // Every other frame that gets this far uses 0.5.
            if ((Input.GetTouch(0).phase == TouchPhase.Ended) && (SwipeDistance >= MinimumSwipe * 3)) { Nudge = 2; } else { Nudge = .5f; }
            
            if (SwipeDistance < MinimumSwipe) {return;}
            if (T == 0) {return;}
            
            // Example: a 45° up-right release with Nudge 2 gives T ≈ 0.785, so NudgeX = 2 and
            // NudgeZ ≈ 0.43.
            if (T > 0 && T < 1) 
            { 
               NudgeX = Nudge; 
               NudgeZ = Nudge - (Nudge * T);
            }
            
            if (T >= 1 && T < 1.5f) 
            {
               C = T - 1;
               C = C * (Nudge * 2);
               
               NudgeX = Nudge;
               NudgeZ = -C;
            }
            
            if (T >= 1.5f && T < 2)
            {
               NudgeZ = -Nudge;
               C = T - 1.5f;
               C = C * (Nudge * 2);
               
               NudgeX = Nudge - C;
            }
            
            if (T >= 2)
            {
               C = T - 2;
            
               NudgeX = -(Nudge * C);
               NudgeZ = -Nudge;
            }
            
            if (T < 0 && T > -1)
            {
               C = Mathf.Abs(T);
               
               NudgeX = Nudge - (Nudge * C);
               NudgeZ = Nudge;
            }
            
            if (T <= -1 && T > -1.5f)
            {
               C = Mathf.Abs(T);
               C -= 1;
            
               NudgeX = -(C * (Nudge * 2));
               NudgeZ = Nudge;
            }
            
            if (T <= -1.5f && T > -2)
            {
               C = Mathf.Abs(T) - 1.5f;
               C = (2 * Nudge) * C; 
               NudgeZ = Nudge - C;
               NudgeX = -Nudge;
            }
            
            if (T <= -2)
            {
               C = T + 3;
               C = 1 - C;

               NudgeZ = -(C * Nudge);
               NudgeX = -Nudge;
            }
            
            // One minus the seconds since Began, floored at 0: a 0.3 s swipe scales by 0.7, and a
            // swipe of one second or longer adds nothing.
            SwipeTime = EndTime - StartTime;
            SwipeTime = 1 - SwipeTime;
            
            if (SwipeTime < 0) SwipeTime = 0;
            
            // Sensitivity 1 to 5 maps to a factor of 1.0 to 1.8. Any other value keeps the
            // previous Factor, which starts at 0.
            if (GlobalVars.Sensitivity == 1) Factor = 1.0f;
            if (GlobalVars.Sensitivity == 2) Factor = 1.2f;
            if (GlobalVars.Sensitivity == 3) Factor = 1.4f;
            if (GlobalVars.Sensitivity == 4) Factor = 1.6f;
            if (GlobalVars.Sensitivity == 5) Factor = 1.8f;
            
            Vector3 velocity = rigidbody.velocity;
            velocity.x += NudgeX * SwipeTime * Factor;
            velocity.z += NudgeZ * SwipeTime * Factor;   
            rigidbody.velocity = velocity;
        }
   }
}
