using UnityEngine;
using System.Collections;

// UnstableBlock: Sinks into the surface of the level, then falls.
// Version: 1.1
// Written: 03/09/2010, 22:29
// Last Updated: 04/09/2010, 05:50

[System.Serializable]
public class UnstableBlock : MonoBehaviour
{
	public Texture2D Cracks;
	public int SecsBeforeCollapse;
	
	private Rigidbody CachedBody;
	private Transform CachedTransform;
	private Renderer CachedRenderer;
	
	/// <summary>
	/// Components are cached here so they exist before Start and before Collapse is broadcast.
	/// </summary>
	public void Awake() // Object won't apply changes in Start();
	{
		CachedBody = rigidbody;
		CachedTransform = transform;
		CachedRenderer = renderer;
	}
	
	public void Start()
	{
		CachedBody.Sleep();
		// All position and rotation is frozen so the block stays put until Collapse releases it.
		CachedBody.constraints = RigidbodyConstraints.FreezeRotation | RigidbodyConstraints.FreezePositionY | RigidbodyConstraints.FreezePositionX | RigidbodyConstraints.FreezePositionZ;
		
	}
	
	/// <summary>
	/// Called by name through BroadcastMessage from UnstableBlockTrigger.
	/// </summary>
	public IEnumerator Collapse()
	{
		audio.Play();
		
		// Apply cracks to the material
		CachedRenderer.material.mainTexture = Cracks;
		
		// Sink into floor
		CachedTransform.position = new Vector3(CachedTransform.position.x, CachedTransform.position.y - 0.2f, CachedTransform.position.z);
		
		// Wait
		yield return new WaitForSeconds(SecsBeforeCollapse);
		
		// Release constraints so that forces are applied
		CachedBody.constraints = RigidbodyConstraints.None;
		// The body was put to sleep in Start, so it is woken so gravity takes effect at once.
		rigidbody.WakeUp();
		
		// Wait 4 seconds
		yield return new WaitForSeconds(4);
		
		// Self destruct
		Destroy(gameObject);
		
	}
	
	/// <summary>
	/// Empty so the Reset message sent by DrownZone when the block falls into water has a receiver.
	/// </summary>
	public void Reset() { }
}
