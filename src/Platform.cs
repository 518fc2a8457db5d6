using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class Platform : MonoBehaviour
{
	public float Pause;
	public bool IsX;

	public float PlatformSpeed;
	public float PlatformStart;
	public float PlatformEnd;

	private bool flipper;
	private Transform CachedTransform;

	/// <summary>
	/// Defaults to a 1-second pause and to moving towards PlatformEnd first.
	/// </summary>
	public Platform()
	{
		Pause = 1f;
		flipper = true;
	}

	public virtual void Awake()
	{
		CachedTransform = transform;
	}

	/// <summary>
	/// PlatformStart and PlatformEnd are world coordinates on x when IsX is set, otherwise on z.
	/// Update starts a new copy of this every unpaused frame, and each copy moves one frame's step.
	/// At an end the position is clamped every frame until the first copy to finish its Pause wait
	/// flips the direction and takes the first step back; copies that find it flipped stop there.
	/// </summary>
	public virtual IEnumerator MovePlatform()
	{
		if (IsX)
		{
			if (flipper)
			{
				Vector3 position = CachedTransform.position;
				position.x += PlatformSpeed * Time.deltaTime;
				CachedTransform.position = position;
			}
			if (CachedTransform.position.x >= PlatformEnd)
			{
				Vector3 position2 = CachedTransform.position;
				position2.x = PlatformEnd;
				CachedTransform.position = position2;
				yield return new WaitForSeconds(Pause);
				if (!flipper) yield break;
				flipper = false;
			}
			if (!flipper)
			{
				// The return leg runs at half speed: PlatformSpeed 4 gives 4 units/s outwards and
				// 2 units/s back.
				Vector3 position3 = CachedTransform.position;
				position3.x -= PlatformSpeed * Time.deltaTime / 2f;
				CachedTransform.position = position3;
			}
			if (CachedTransform.position.x <= PlatformStart)
			{
				Vector3 position4 = CachedTransform.position;
				position4.x = PlatformStart;
				CachedTransform.position = position4;
				yield return new WaitForSeconds(Pause);
				if (flipper) yield break;
				flipper = true;
			}
		}
		else
		{
			if (flipper)
			{
				Vector3 position5 = CachedTransform.position;
				position5.z += PlatformSpeed * Time.deltaTime;
				CachedTransform.position = position5;
			}
			if (CachedTransform.position.z >= PlatformEnd)
			{
				Vector3 position6 = CachedTransform.position;
				position6.z = PlatformEnd;
				CachedTransform.position = position6;
				yield return new WaitForSeconds(Pause);
				if (!flipper) yield break;
				flipper = false;
			}
			if (!flipper)
			{
				Vector3 position7 = CachedTransform.position;
				position7.z -= PlatformSpeed * Time.deltaTime / 2f;
				CachedTransform.position = position7;
			}
			if (CachedTransform.position.z <= PlatformStart)
			{
				Vector3 position8 = CachedTransform.position;
				position8.z = PlatformStart;
				CachedTransform.position = position8;
				yield return new WaitForSeconds(Pause);
				if (flipper) yield break;
				flipper = true;
			}
		}
		yield return new WaitForEndOfFrame();
	}

	public virtual void Update()
	{
		// While paused the platform is muted and no new steps start, but copies already waiting at
		// an end still flip the direction when their wait ends.
		if (GlobalVars.GamePaused)
		{
			audio.volume = 0f;
			return;
		}
		audio.volume = 1f;
		StartCoroutine(MovePlatform());
	}

	public virtual void Main()
	{
	}
}
