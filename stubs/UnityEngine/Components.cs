// Stand-in for the Unity engine: the built-in components that the game's scripts use. They hold
// their values and record what is asked of them; nothing is drawn or heard.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Transform : Component
	{
		Vector3 worldPosition;
		internal Transform parentTransform;
		internal List<Transform> children = new List<Transform>();
		public Vector3 localScale = Vector3.one;
		public Quaternion rotation, localRotation;

		public Vector3 position
		{
			get => worldPosition;
			set
			{
				Vector3 delta = value - worldPosition;
				worldPosition = value;
				foreach (Transform child in children) child.position += delta;
			}
		}

		public Vector3 localPosition
		{
			get => parentTransform == null ? position : position - parentTransform.position;
			set => position = parentTransform == null ? value : parentTransform.position + value;
		}

		public Transform parent
		{
			get => parentTransform;
			set
			{
				parentTransform?.children.Remove(this);
				parentTransform = value;
				value?.children.Add(this);
			}
		}

		/// <summary>
		/// Always world up here, whatever the rotation; Unity's turns with the transform.
		/// </summary>
		public Vector3 up => Vector3.up;

		/// <summary>
		/// Only rotation changes here, and children do not turn; in Unity, localRotation and the
		/// children follow.
		/// </summary>
		public void Rotate(float x, float y, float z) =>
			rotation.eulerAngles += new Vector3(x, y, z);
	}

	public class Texture : Object { }
	public class Texture2D : Texture { }
	public class AudioClip : Object { }

	public class Material : Object
	{
		public Texture mainTexture;
		public Color color = Color.white;
	}

	public class Font : Object
	{
		public Material material = new Material();
	}

	public class GUIElement : Behaviour
	{
		/// <summary>Where the element lies on the screen: its viewport position scaled to the screen, plus its pixel box.</summary>
		public virtual Rect GetScreenRect()
		{
			Vector3 p = transform.position;
			return new Rect(p.x * Screen.width, p.y * Screen.height, 0, 0);
		}
	}

	public class GUITexture : GUIElement
	{
		public Texture texture;
		public Color color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
		public Rect pixelInset;

		public override Rect GetScreenRect()
		{
			Rect at = base.GetScreenRect();
			return new Rect(at.x + pixelInset.x, at.y + pixelInset.y, pixelInset.width, pixelInset.height);
		}
	}

	public class GUIText : GUIElement
	{
		string shown = "";
		public Font font = new Font();
		public Material material = new Material();
		public Vector2 pixelOffset;

		public string text
		{
			get => shown;
			set
			{
				if (value != shown && gameObject.active) Engine.Print($"[text] {name}: {value?.Replace("\n", " / ")}");
				shown = value;
			}
		}

		public override Rect GetScreenRect()
		{
			Rect at = base.GetScreenRect();
			return new Rect(at.x + pixelOffset.x - 30, at.y + pixelOffset.y - 10, 60, 20);
		}
	}

	public class GUILayer : Behaviour
	{
		/// <summary>The active GUI element under the screen point; the one nearest the viewer (highest z) when several are.</summary>
		public GUIElement HitTest(Vector3 point) =>
			Engine.Objects.Where(o => o.active && !o.destroyed)
				.SelectMany(o => o.Components.OfType<GUIElement>())
				.Where(e => e.enabled && e.GetScreenRect().Contains(point))
				.OrderByDescending(e => e.transform.position.z).FirstOrDefault();
	}

	public class Camera : Behaviour
	{
		public float nearClipPlane = 0.3f;
		public float farClipPlane = 1000f;
		public static Camera main => GameObject.FindWithTag("MainCamera")?.camera;

		/// <summary>A plain top-down view: one viewport width spans 100 units around the camera.</summary>
		public Vector3 WorldToViewportPoint(Vector3 p)
		{
			// Ignores the camera's rotation and projection, which Unity uses.
			Vector3 c = transform.position;
			return new Vector3((p.x - c.x) / 100 + 0.5f, (p.z - c.z) / 100 + 0.5f, (p - c).magnitude);
		}
	}

	public class AudioListener
	{
		public static float volume = 1;
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1;
		public bool isPlaying { get; private set; }

		public void Play()
		{
			// isPlaying stays true until Stop; in Unity it turns false when the clip ends.
			isPlaying = true;
			Engine.Print($"[sound] {name} plays {clip?.name ?? "its clip"}");
		}

		public void PlayOneShot(AudioClip shot) => Engine.Print($"[sound] {name}: {shot?.name ?? "none"}");
		/// <summary>
		/// The volume scale is ignored; Unity plays the clip scaled by it.
		/// </summary>
		public void PlayOneShot(AudioClip shot, float volumeScale) => PlayOneShot(shot);

		public void Stop()
		{
			if (isPlaying) Engine.Print($"[sound] {name} stops");
			isPlaying = false;
		}
	}

	public class Animation : Behaviour
	{
		public bool isPlaying { get; private set; }
		public void Play() { isPlaying = true; Engine.Print($"[animation] {name} plays"); }
		public void Play(string clip) { isPlaying = true; Engine.Print($"[animation] {name} plays {clip}"); }
		public void CrossFade(string clip) { isPlaying = true; Engine.Print($"[animation] {name} fades to {clip}"); }
		public void Stop() { isPlaying = false; }
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public Material material = new Material();
		public bool isVisible => enabled;

		internal override Component Copy()
		{
			var copy = (Renderer)base.Copy();
			copy.material = new Material { mainTexture = material.mainTexture, color = material.color, name = material.name };
			return copy;
		}
	}

	public class Collider : Component
	{
		public bool isTrigger;
		public Bounds bounds => new Bounds { center = transform.position, extents = transform.localScale / 2 };
	}

	/// <summary>A contact between two colliders, as the physics engine hands it to OnCollisionEnter/Exit.</summary>
	public class Collision
	{
		public Collider collider;
		public GameObject gameObject => collider.gameObject;
		public Transform transform => collider.transform;
	}

	public class Rigidbody : Component
	{
		public Vector3 angularVelocity;
		Vector3 moving;
		/// <summary>Setting a velocity other than zero wakes the body, as the physics engine does.</summary>
		public Vector3 velocity { get => moving; set { moving = value; if (value != Vector3.zero) sleeping = false; } }
		public float drag, mass = 1;
		public bool sleeping;
		public RigidbodyConstraints constraints;

		public void AddForce(float x, float y, float z) => AddForce(new Vector3(x, y, z));

		public void AddForce(Vector3 force)
		{
			sleeping = false;
			velocity += force / mass * Time.fixedDeltaTime;
		}

		public void Sleep()
		{
			sleeping = true;
			velocity = angularVelocity = Vector3.zero;
		}

		public void WakeUp() => sleeping = false;

		internal void Step()
		{
			if (sleeping) return;
			// No gravity, drag or spin is applied here, unlike Unity's physics.
			Vector3 step = velocity * Time.fixedDeltaTime;
			if ((constraints & RigidbodyConstraints.FreezePositionX) != 0) step.x = 0;
			if ((constraints & RigidbodyConstraints.FreezePositionY) != 0) step.y = 0;
			if ((constraints & RigidbodyConstraints.FreezePositionZ) != 0) step.z = 0;
			transform.position += step;
		}
	}

	[Flags]
	public enum RigidbodyConstraints { None = 0, FreezePositionX = 2, FreezePositionY = 4, FreezePositionZ = 8, FreezeRotation = 112 }

	public static class Physics
	{
		/// <summary>True where the ray meets the bounds of a collider that does not hold its origin, within the distance.</summary>
		public static bool Raycast(Vector3 origin, Vector3 direction, float distance) =>
			Engine.Objects.Where(o => o.active && !o.destroyed).Select(o => o.collider).Where(c => c != null)
				.Any(c => !c.bounds.Contains(origin) && Meets(c.bounds, origin, direction, distance));

		static bool Meets(Bounds b, Vector3 o, Vector3 d, float distance)
		{
			float near = 0, far = distance;
			float[] os = { o.x, o.y, o.z }, ds = { d.x, d.y, d.z }, mins = { b.min.x, b.min.y, b.min.z }, maxs = { b.max.x, b.max.y, b.max.z };
			for (int i = 0; i < 3; i++)
			{
				if (Math.Abs(ds[i]) < 1e-9) { if (os[i] < mins[i] || os[i] > maxs[i]) return false; continue; }
				float t1 = (mins[i] - os[i]) / ds[i], t2 = (maxs[i] - os[i]) / ds[i];
				near = Math.Max(near, Math.Min(t1, t2));
				far = Math.Min(far, Math.Max(t1, t2));
			}
			return near <= far;
		}
	}
}
