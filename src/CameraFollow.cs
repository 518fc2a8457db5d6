using UnityEngine;

[System.Serializable]
public class CameraFollow : MonoBehaviour
{
	public Transform player;

	/// <summary>
	/// The camera keeps its own height and stays offset by -5 on x and z from the player. Tracking
	/// stops during level setup, while paused, and during button shots.
	/// </summary>
	public virtual void Update()
	{
		if (!GlobalVars.LevelGetReady && ! GlobalVars.GamePaused && ! GlobalVars.ButtonOverhead)
		{
			var temp1 = player.transform.position.x - (5);
			var temp2 = transform.position;
			temp2.x = temp1;
			transform.position = temp2;

			var temp3 = player.transform.position.z - (5);
			var temp4 = transform.position;
			temp4.z = temp3;
			transform.position = temp4;
		}
	}

}
