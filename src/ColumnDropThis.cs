/*
 * Sinks a column once, when the player collides with it.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class ColumnDropThis : MonoBehaviour
{
	private int i = 0;
	private bool Triggered = false;

	/// <summary>
	/// The column drops once, when the ball lands on it.
	/// </summary>
	public virtual void OnCollisionEnter(Collision other)
	{
		if(!other.gameObject.CompareTag("Player") || Triggered) return;
		Triggered = true;
		StartCoroutine(DropIt());
	}

	public virtual IEnumerator DropIt()
	{
		// Counting from 0 to 46 inclusive gives 47 frames at 0.05 each, lowering the column by
		// 2.35 units.
		for(i = 0; i <= 46; i++)
		{
			var position = transform.position;
			position.y -= 0.05f;
			transform.position = position;
			yield return typeof(WaitForEndOfFrame);
		}
	}

	public virtual void Reset()
	{
	}

}
