using UnityEngine;

// UnstableBlockTrigger: Sends message to UnstableBlock causing collapse mechanism
// Version: 1.1
// Written: 05/09/2010, 05:15
// Last Updated: 24/10/2010, 08:14

[System.Serializable]
public class UnstableBlockTrigger : MonoBehaviour
{
	private bool Triggered;
	
	public void OnTriggerEnter(Collider other)
	{
		// Triggered makes the collapse start only once per trigger.
		if (!other.gameObject.CompareTag("Player") || Triggered) return;
		Triggered = true;
		// Reaches Collapse on this object and all its children.
		gameObject.BroadcastMessage("Collapse");
	}
}
