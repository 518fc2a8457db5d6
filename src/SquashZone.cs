/*
 * Ignores non-player colliders. A player who enters while the game is unpaused and the player is
 * alive loses 10 seconds, or has the time set to zero with HurryUp moved, and the penalty drop
 * starts. Seamus then plays a response and shivers the HUD, the player is marked dead and drowned,
 * and a ripple spawns one unit below them. The player is stopped and, after one second, respawned
 * at the start and marked alive again. Half a second later the ground marker shows, and a fire
 * zone hides its ripple.
 */
using System;
using UnityEngine;
using System.Collections;

/// <summary>
/// Squash zone. Inheritable variables allow you to define niche squash conditions
/// Last Updated: 26/11/2010
/// </summary>
[System.Serializable]
public class SquashZone : MonoBehaviour
{
    public GUITimePenalty TimePenalty;
    public Transform player;
    public Transform GroundMarker;
    public PlayerInputs playerScript;
    public Transform ripple;
    public GUIBallIcon HUDScript;
    public AudioClip Response1;
    public GUITexture HurryUp;
    public bool IsFire;

    private Transform Clone; // handle for water splash object
	
    public IEnumerator OnTriggerEnter(Collider other)
    {
        if (!other.gameObject.CompareTag("Player")) { yield break; }

        // The deduction here does not depend on TimeModifier: 14 seconds left becomes 4, and 10
        // left becomes 0.
        if (other.gameObject.CompareTag("Player") && GlobalVars.GamePaused != true && GlobalVars.PlayerDead != true)
        {
            // Deduct time            
            if (GlobalVars.TimeRemainingThisLevel[GlobalVars.CurrentLevel] > 10)
                GlobalVars.TimeRemainingThisLevel[GlobalVars.CurrentLevel] = GlobalVars.TimeRemainingThisLevel[GlobalVars.CurrentLevel] - 10;
            else
            {
                GlobalVars.TimeRemainingThisLevel[GlobalVars.CurrentLevel] = 0;
                Rect spriteRect = new Rect(HurryUp.guiTexture.pixelInset.x, HurryUp.guiTexture.pixelInset.y - 1000, HurryUp.guiTexture.pixelInset.width, HurryUp.guiTexture.pixelInset.height);                
                HurryUp.guiTexture.pixelInset = spriteRect;
            }
            TimePenalty.StartCoroutine(TimePenalty.Drop());
			
            // Comments, Animatevevents
            Seamus();
            // Nothing yields between the checks above and this line, so a second entry cannot
            // start before PlayerDead is set.
            GlobalVars.PlayerDead = true;
            GlobalVars.Drowned = true;
            Clone = (Transform)Instantiate(ripple, new Vector3(other.transform.position.x, other.transform.position.y - 1, other.transform.position.z), Quaternion.identity);
            audio.Play();
            player.rigidbody.velocity = Vector3.zero;
            player.rigidbody.angularVelocity = Vector3.zero;
            yield return new WaitForSeconds(1);
            player.rigidbody.Sleep();
            player.transform.position = new Vector3(GlobalVars.PlayerStartX, GlobalVars.PlayerStartY, GlobalVars.PlayerStartZ);
            // This overrides only the y of the start position with playerScript.StartY and keeps
            // the start x and z.
            player.transform.position = new Vector3(player.transform.position.x, playerScript.StartY, player.transform.position.z);
            playerScript.Appear();
            if (GlobalVars.GamePaused == false) player.rigidbody.WakeUp();
            // Clearing the flag before the half-second wait lets the zone catch the player again
            // straight after the respawn.
            GlobalVars.PlayerDead = false;
            yield return new WaitForSeconds(0.5f);            
            GroundMarker.renderer.enabled = true;
            // Clone holds this entry's ripple; it is hidden only when IsFire is set, and otherwise
            // it stays in the scene.
            if (IsFire) Clone.gameObject.active = false;
        }
    }

    public void Seamus()
    {
        audio.PlayOneShot(Response1);
        HUDScript.StartCoroutine(HUDScript.Shiver());
    }
}
