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
				float x = CachedTransform.position.x + PlatformSpeed * Time.deltaTime;
				Vector3 position = CachedTransform.position;
				float num = x;
				position.x = num;
				CachedTransform.position = position;
			}
			if (CachedTransform.position.x >= PlatformEnd)
			{
				float num2 = PlatformEnd;
				Vector3 position2 = CachedTransform.position;
				float num3 = num2;
				position2.x = num3;
				CachedTransform.position = position2;
				yield return new WaitForSeconds(Pause);
				if (!flipper) yield break;
				flipper = false;
			}
			if (!flipper)
			{
				// The return leg runs at half speed: PlatformSpeed 4 gives 4 units/s outwards and
				// 2 units/s back.
				float x2 = CachedTransform.position.x - PlatformSpeed * Time.deltaTime / 2f;
				Vector3 position3 = CachedTransform.position;
				float num4 = x2;
				position3.x = num4;
				CachedTransform.position = position3;
			}
			if (CachedTransform.position.x <= PlatformStart)
			{
				float num5 = PlatformStart;
				Vector3 position4 = CachedTransform.position;
				float num6 = num5;
				position4.x = num6;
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
				float z = CachedTransform.position.z + PlatformSpeed * Time.deltaTime;
				Vector3 position5 = CachedTransform.position;
				float num7 = z;
				position5.z = num7;
				CachedTransform.position = position5;
			}
			if (CachedTransform.position.z >= PlatformEnd)
			{
				float num8 = PlatformEnd;
				Vector3 position6 = CachedTransform.position;
				float num9 = num8;
				position6.z = num9;
				CachedTransform.position = position6;
				yield return new WaitForSeconds(Pause);
				if (!flipper) yield break;
				flipper = false;
			}
			if (!flipper)
			{
				float z2 = CachedTransform.position.z - PlatformSpeed * Time.deltaTime / 2f;
				Vector3 position7 = CachedTransform.position;
				float num10 = z2;
				position7.z = num10;
				CachedTransform.position = position7;
			}
			if (CachedTransform.position.z <= PlatformStart)
			{
				float num11 = PlatformStart;
				Vector3 position8 = CachedTransform.position;
				float num12 = num11;
				position8.z = num12;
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
		base.StartCoroutine(this.MovePlatform());
	}

	public virtual void Main()
	{
	}
}
