/*
 * Keeps the camera 5 units back from the player on x and z, with its height unchanged, except
 * while any of three GlobalVars flags is set.
 */
using UnityEngine;

[System.Serializable]
public class CameraFollow : MonoBehaviour
{
	public Transform player;

	public virtual void Update()
	{
		if (!GlobalVars.LevelGetReady && ! GlobalVars.GamePaused && ! GlobalVars.ButtonOverhead)
		{
			var position = transform.position;
			position.x = player.transform.position.x - 5;
			transform.position = position;

			position = transform.position;
			position.z = player.transform.position.z - 5;
			transform.position = position;
		}
	}

}
