/*
 * Moves the object's y position to 0 when it starts, keeping x and z.
 */
using System;

[Serializable]
public class GUIHud : UnityEngine.MonoBehaviour
{
	public GUIHud()
	{
	}

	public virtual void Start()
	{
		UnityEngine.Vector3 position = transform.position;
		position.y = 0f;
		transform.position = position;
	}
}
