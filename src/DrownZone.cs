/*
 * Handles objects that leave this trigger volume. A non-player object gets a ripple at its x and
 * z, the zone's sound plays, and the object is sent a "Reset" message. A player who leaves at a
 * height of -0.25 or lower, while the game is unpaused and the player is not already dead, is
 * marked dead and drowned in GlobalVars and loses level time. The player then gets a ripple and
 * sound and is stopped; after one second they are moved to the start position and reappear, and
 * the ground marker shows half a second later. Alongside this, Seamus plays a random response
 * after 0.6 seconds and starts the HUD shiver.
 */
using System;
using UnityEngine;
using System.Collections;

// Written: 03/09/2010, 22:13
// Updated: 14/09/2010, 05:15

[System.Serializable]
public class DrownZone : MonoBehaviour
{
	public GUITimePenalty TimePenalty;
	public Transform ripple;
	public Transform player;
    public Transform GroundMarker;
    public PlayerInputs playerScript;
    public GUIBallIcon HUDScript;
    public AudioClip Response1;
    public AudioClip Response2;
    public AudioClip Response3;
    public GUITexture HurryUp;
    public bool IsFire;    

    private int r;
    private Transform Clone; // handle for water splash object

    private float playerX;
    private float playerZ;

    public IEnumerator Seamus()
    {
        // The int overload of Range excludes its upper bound, so r is 1 to 5; on a 4 or 5 no clip
        // plays, but the shiver still starts.
        r = UnityEngine.Random.Range(1, 6);
        yield return new WaitForSeconds(0.6f);
        if (r == 1) audio.PlayOneShot(Response1);
        if (r == 2) audio.PlayOneShot(Response2);
        if (r == 3) audio.PlayOneShot(Response3);
        HUDScript.StartCoroutine(HUDScript.Shiver());
    }

    public IEnumerator OnTriggerExit(Collider other)
    {
        if (!other.gameObject.CompareTag("Player"))
        {
            float objectX = other.gameObject.transform.position.x;
            float objectZ = other.gameObject.transform.position.z;
            Instantiate(ripple, new Vector3(objectX, 0.01f, objectZ), Quaternion.identity);
            audio.Play();
            other.gameObject.SendMessage("Reset");
            yield break;
        }
		
        // PlayerDead is set as the first step inside this block, so any further exit while it
        // stays true is ignored and the penalty is not applied twice.
        if (other.gameObject.CompareTag("Player") && GlobalVars.GamePaused == false && GlobalVars.PlayerDead == false && other.transform.position.y <= -0.25f)
        {
            // Deduct time            
            GlobalVars.PlayerDead = true;
            GlobalVars.Drowned = true;
            // With more than 10 seconds left, 10 are taken off unless TimeModifier is 3, so 25
            // becomes 15. At 10 or less, time is set to 0 whatever the modifier is, and the
            // HurryUp inset moves down 1000 pixels.
            if (GlobalVars.TimeRemainingThisLevel[GlobalVars.CurrentLevel] > 10)
            {
                if (GlobalVars.TimeModifier != 3)
                    GlobalVars.TimeRemainingThisLevel[GlobalVars.CurrentLevel] = GlobalVars.TimeRemainingThisLevel[GlobalVars.CurrentLevel] - 10;
            }
            else
            {
                GlobalVars.TimeRemainingThisLevel[GlobalVars.CurrentLevel] = 0;     
                Rect spriteRect = new Rect(HurryUp.guiTexture.pixelInset.x, HurryUp.guiTexture.pixelInset.y - 1000, HurryUp.guiTexture.pixelInset.width, HurryUp.guiTexture.pixelInset.height);                
                HurryUp.guiTexture.pixelInset = spriteRect;                
            }

            if (GlobalVars.TimeModifier != 3) TimePenalty.StartCoroutine(TimePenalty.Drop());
            StartCoroutine(Seamus());
            playerX = player.transform.position.x;
            playerZ = player.transform.position.z;
            Clone = (Transform)Instantiate(ripple, new Vector3(playerX, 0.01f, playerZ), Quaternion.identity);
            audio.Play();
            // Zeroing both velocities before the one-second wait holds the ball where it sank
            // while the ripple and sound play.
            player.rigidbody.velocity = Vector3.zero;
            player.rigidbody.angularVelocity = Vector3.zero;
            yield return new WaitForSeconds(1);
            player.rigidbody.Sleep();
            player.transform.position = new Vector3(GlobalVars.PlayerStartX, playerScript.StartY, GlobalVars.PlayerStartZ);
            playerScript.Appear();
            // If a pause begins during the wait, the body is left asleep at the start position.
            if (GlobalVars.GamePaused == false) player.rigidbody.WakeUp();			
            yield return new WaitForSeconds(0.5f);            
            GroundMarker.renderer.enabled = true;
        }
    }
}
