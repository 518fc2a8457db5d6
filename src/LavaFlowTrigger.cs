/*
 * Punishes the player for touching the lava volume. When a Player-tagged collider enters while the
 * game is unpaused and the player is alive, it costs level time, plays a random voice line and a
 * HUD shiver, and spawns a death effect. A second later it returns the ball to its start, and it
 * hides the effect half a second after that. Any other entry only plays the trigger's sound.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class LavaFlowTrigger : MonoBehaviour
{

	public Transform Death;
	public GUITimePenalty TimePenalty;
	public Transform player;
	public Transform GroundMarker;
	public PlayerInputs playerScript;
	public GUIBallIcon HUDScript;
	public int ResponseIndex;
	public AudioClip Response1;
	public AudioClip Response2;
	public AudioClip Response3;
	public GUITexture HurryUp;
	Transform Clone;

	public LavaFlowTrigger ()
	{
	
	}
	
	public IEnumerator Seamus ()
	{
		
		// The integer overload excludes the upper bound, so the index is 1, 2 or 3, one per clip.
		ResponseIndex = Random.Range(1, 4);
		yield return new WaitForSeconds(0.6f);
			
		if (ResponseIndex == 1)
			audio.PlayOneShot(Response1);

		if (ResponseIndex == 2)
			audio.PlayOneShot(Response2);
		
		if (ResponseIndex == 3)
			audio.PlayOneShot(Response3);
		
		HUDScript.StartCoroutine(HUDScript.Shiver());
		}
		

	public IEnumerator OnTriggerEnter (Collider other)
	{
		
		if (other.gameObject.CompareTag("Player") && GlobalVars.GamePaused != true && GlobalVars.PlayerDead != true){
			// Example: 25 seconds left drops to 15. At 10 or less the time goes to 0 and the
			// hurry-up texture shifts 1000 pixels down, even when modifier 3 skips the deduction.
			if (GlobalVars.TimeRemainingThisLevel[GlobalVars.CurrentLevel] > 10)
			{
				if (GlobalVars.TimeModifier != 3)
					GlobalVars.TimeRemainingThisLevel[GlobalVars.CurrentLevel] -= 10;
				}
				else{
					GlobalVars.TimeRemainingThisLevel[GlobalVars.CurrentLevel] = 0;
					Rect hurryUpInset = HurryUp.guiTexture.pixelInset;
					hurryUpInset.y -= 1000;
					HurryUp.guiTexture.pixelInset = hurryUpInset;
					}

				if (GlobalVars.TimeModifier != 3)
					TimePenalty.StartCoroutine (TimePenalty.Drop());
				

				StartCoroutine (Seamus());

			
				// PlayerDead is set before the first wait, so the entry check fails for any
				// further contact during the one-second delay.
				GlobalVars.PlayerDead = true;
				GlobalVars.Drowned = true;
			
				Clone = (Transform) Instantiate (Death,new Vector3(other.transform.position.x,other.transform.position.y,other.transform.position.z),Quaternion.identity);
				audio.Play();
			
				player.rigidbody.velocity = Vector3.zero;
				player.rigidbody.angularVelocity = Vector3.zero;
			
				yield return new WaitForSeconds(1.0f);
			
				player.rigidbody.Sleep();

			
				player.transform.position = new Vector3(GlobalVars.PlayerStartX,GlobalVars.PlayerStartY,GlobalVars.PlayerStartZ);
				Vector3 newPosition = player.transform.position;
				// The height comes from the player script rather than the stored start Y.
				newPosition.y = playerScript.StartY;

				player.transform.position = newPosition;
			
				playerScript.Appear();
			
				if (!GlobalVars.GamePaused)
					player.rigidbody.WakeUp();
				
				GlobalVars.PlayerDead = false;
			
				yield return new WaitForSeconds(0.5f);
			
				Clone.gameObject.active = false;
				GroundMarker.renderer.enabled = true;
			}else
				audio.Play();
	}
}
