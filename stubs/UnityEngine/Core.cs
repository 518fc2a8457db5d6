// Stand-in for the Unity engine: objects, components, messages, coroutines and the frame loop that
// Unity's player would run. No rendering; only what the game's scripts call, with plain behaviour.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;

		public static bool operator ==(Object a, Object b)
		{
			bool aNull = a is null || a.destroyed, bNull = b is null || b.destroyed;
			return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) => !(a == b);
		public static implicit operator bool(Object o) => o != null;
		public override bool Equals(object o) => ReferenceEquals(this, o);
		public override int GetHashCode() => base.GetHashCode();
		public override string ToString() => name;

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject source = original is GameObject g ? g : ((Component)original).gameObject;
			var map = new Dictionary<object, object>();
			GameObject clone = source.CloneInto(map, null);
			foreach (var pair in map.ToList())
				if (pair.Value is Component c) Engine.Repoint(c, map);
			clone.transform.position = position;
			clone.transform.rotation = rotation;
			Engine.Enter(clone);
			return original is GameObject ? clone : (Object)map[original];
		}

		public static void Destroy(Object obj)
		{
			// Unity refuses to destroy a Transform and logs an error; here the whole object is
			// destroyed.
			if (obj is Transform t) obj = t.gameObject;
			if (!Engine.ToDestroy.Contains(obj)) Engine.ToDestroy.Add(obj);
		}

		public static void DontDestroyOnLoad(Object obj)
		{
			GameObject go = obj is Component c ? c.gameObject : (GameObject)obj;
			go.keep = true;
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool keep, isAsset;
		bool activeSelf = true;
		public string tag = "Untagged";
		public Transform transform;

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.Objects.Add(this);
		}

		GameObject(string name, bool asset) { this.name = name; isAsset = asset; }

		public bool active
		{
			get => activeSelf;
			set
			{
				// No OnEnable or OnDisable message is sent here, though Unity sends them when
				// activation changes.
				activeSelf = value;
				if (!value) Engine.Routines.RemoveAll(r => r.owner.gameObject == this);
			}
		}

		public void SetActiveRecursively(bool state)
		{
			active = state;
			foreach (Transform child in transform.children) child.gameObject.SetActiveRecursively(state);
		}

		public T AddComponent<T>() where T : Component, new() => (T)AddComponent(typeof(T));

		public Component AddComponent(Type type)
		{
			// Awake waits for the next Awaken or frame; Unity runs it during AddComponent on an
			// active object.
			var c = (Component)Activator.CreateInstance(type);
			c.gameObject = this;
			c.name = name;
			components.Add(c);
			return c;
		}

		public Component GetComponent(Type type) => components.FirstOrDefault(type.IsInstanceOfType);
		public T GetComponent<T>() where T : Component => (T)GetComponent(typeof(T));
		public IEnumerable<Component> Components => components;

		public GUIText guiText => GetComponent<GUIText>();
		public GUITexture guiTexture => GetComponent<GUITexture>();
		public AudioSource audio => GetComponent<AudioSource>();
		public Rigidbody rigidbody => GetComponent<Rigidbody>();
		public Renderer renderer => GetComponent<Renderer>();
		public Collider collider => GetComponent<Collider>();
		public Animation animation => GetComponent<Animation>();
		public Camera camera => GetComponent<Camera>();

		public bool CompareTag(string t) => tag == t;

		public static GameObject FindWithTag(string t) => FindGameObjectsWithTag(t).FirstOrDefault();

		public static GameObject[] FindGameObjectsWithTag(string t) =>
			Engine.Objects.Where(o => o.active && !o.destroyed && o.tag == t).ToArray();

		public void SendMessage(string message) => SendMessage(message, null);

		public void SendMessage(string message, object value)
		{
			if (!Engine.Send(this, message, value)) Debug.Log($"SendMessage {message} has no receiver on {name}");
		}

		public void BroadcastMessage(string message)
		{
			Engine.Send(this, message, null);
			foreach (Transform child in transform.children.ToList()) child.gameObject.BroadcastMessage(message);
		}

		internal GameObject CloneInto(Dictionary<object, object> map, Transform parent)
		{
			var clone = new GameObject(name + "(Clone)", false) { tag = tag, activeSelf = activeSelf };
			map[this] = clone;
			foreach (Component c in components)
			{
				Component copy = c.Copy();
				copy.gameObject = clone;
				clone.components.Add(copy);
				map[c] = copy;
			}
			clone.transform = (Transform)map[transform];
			clone.transform.children = new List<Transform>();
			clone.transform.parentTransform = parent;
			parent?.children.Add(clone.transform);
			Engine.Objects.Add(clone);
			foreach (Transform child in transform.children) child.gameObject.CloneInto(map, clone.transform);
			return clone;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public string tag { get => gameObject.tag; set => gameObject.tag = value; }
		public GUIText guiText => gameObject.guiText;
		public GUITexture guiTexture => gameObject.guiTexture;
		public AudioSource audio => gameObject.audio;
		public Rigidbody rigidbody => gameObject.rigidbody;
		public Renderer renderer => gameObject.renderer;
		public Collider collider => gameObject.collider;
		public Animation animation => gameObject.animation;
		public Camera camera => gameObject.camera;
		public Component GetComponent(Type type) => gameObject.GetComponent(type);
		public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
		public bool CompareTag(string t) => gameObject.CompareTag(t);
		internal virtual Component Copy() => (Component)MemberwiseClone();
		internal bool Gone => destroyed || gameObject == null;
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			var c = new Coroutine { owner = this, routine = routine };
			Engine.Routines.Add(c);
			c.Advance();
			return c;
		}

		public Coroutine StartCoroutine_Auto(IEnumerator routine) => StartCoroutine(routine);

		public Coroutine StartCoroutine(string methodName)
		{
			MethodInfo m = Engine.FindMessage(GetType(), methodName, false);
			return StartCoroutine((IEnumerator)m.Invoke(this, null));
		}

		public static void print(object message) => Debug.Log(message);
	}

	public class YieldInstruction { }

	public class WaitForSeconds : YieldInstruction
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public class WaitForEndOfFrame : YieldInstruction { }

	public sealed class Coroutine : YieldInstruction
	{
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal bool done;
		double resumeTime;
		int resumeFrame;
		Coroutine waitFor;

		internal bool Ready => Time.frameCount >= resumeFrame && Time.exactTime >= resumeTime - 1e-6 && (waitFor == null || waitFor.done);

		internal void Advance()
		{
			waitFor = null;
			resumeTime = 0;
			bool more;
			try { more = routine.MoveNext(); }
			catch (Exception e) { Engine.Report(owner, "coroutine", e); more = false; }
			if (!more)
			{
				done = true;
				Engine.Routines.Remove(this);
				return;
			}
			resumeFrame = Time.frameCount + 1;
			// WaitForEndOfFrame, like null, resumes on the next frame here; Unity resumes it at
			// the end of the same frame.
			switch (routine.Current)
			{
				case WaitForSeconds w: resumeTime = Time.exactTime + w.seconds; break;
				case Coroutine c: waitFor = c; resumeFrame = 0; break;
			}
		}
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public sealed class RequireComponent : Attribute
	{
		/// <summary>
		/// The type is ignored; Unity adds the required component along with the script.
		/// </summary>
		public RequireComponent(Type type) { }
	}

	/// <summary>
	/// The player's loop: what Unity runs each frame, and the scene list and builder that the host
	/// gives it.
	/// </summary>
	public static class Engine
	{
		public static readonly List<GameObject> Objects = new List<GameObject>();
		internal static readonly List<Object> ToDestroy = new List<Object>();
		internal static readonly List<Coroutine> Routines = new List<Coroutine>();
		public static Action<string> Output = Console.WriteLine;
		public static string[] Scenes = new string[0];
		public static Action<string> BuildScene = name => { };
		internal static object PendingLevel;
		static readonly Dictionary<(Type, string, bool), MethodInfo> messages = new Dictionary<(Type, string, bool), MethodInfo>();

		public static void Print(string line) => Output(line);

		/// <summary>As Unity's console does, a script's exception is logged and the game goes on.</summary>
		internal static void Report(MonoBehaviour b, string where, Exception e) =>
			Print($"[error] {b.GetType().Name}.{where} on {b.name}: {e.GetType().Name}: {e.Message} (in {e.TargetSite?.DeclaringType?.Name}.{e.TargetSite?.Name})");

		/// <summary>Takes a built object out of the scene, to serve as a prefab for Instantiate.</summary>
		public static void MakeAsset(GameObject go)
		{
			go.isAsset = true;
			Objects.Remove(go);
			foreach (Transform child in go.transform.children) MakeAsset(child.gameObject);
		}

		internal static MethodInfo FindMessage(Type type, string name, bool withArgument)
		{
			if (messages.TryGetValue((type, name, withArgument), out MethodInfo found)) return found;
			const BindingFlags flags = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;
			for (Type t = type; t != null && found == null; t = t.BaseType)
				found = t.GetMethods(flags | BindingFlags.DeclaredOnly).FirstOrDefault(m => m.Name == name && m.GetParameters().Length == (withArgument ? 1 : 0));
			return messages[(type, name, withArgument)] = found;
		}

		/// <summary>Calls a message on one behaviour, with or without its argument; an IEnumerator runs as a coroutine.</summary>
		public static bool Call(MonoBehaviour b, string message, object value = null)
		{
			MethodInfo m = FindMessage(b.GetType(), message, true);
			object[] args = { value };
			if (m == null || (value != null && !m.GetParameters()[0].ParameterType.IsInstanceOfType(value)))
			{
				m = FindMessage(b.GetType(), message, false);
				args = null;
			}
			if (m == null) return false;
			object result;
			try { result = m.Invoke(b, args); }
			catch (TargetInvocationException e) { Report(b, message, e.InnerException); return true; }
			if (result is IEnumerator e2) b.StartCoroutine(e2);
			return true;
		}

		public static bool Send(GameObject go, string message, object value)
		{
			bool any = false;
			if (!go.active || go.destroyed) return false;
			foreach (MonoBehaviour b in go.components.OfType<MonoBehaviour>().ToList())
				if (b.enabled) any |= Call(b, message, value);
			return any;
		}

		static IEnumerable<MonoBehaviour> Live() =>
			Objects.ToList().Where(o => o.active && !o.destroyed).SelectMany(o => o.components.OfType<MonoBehaviour>().ToList()).Where(b => b.enabled);

		/// <summary>An object entering the scene: Awake, then Main, UnityScript's load-time code.</summary>
		public static void Awaken()
		{
			foreach (MonoBehaviour b in Live().Where(b => !b.awoken).ToList()) Wake(b);
		}

		static void Wake(MonoBehaviour b)
		{
			b.awoken = true;
			Call(b, "Awake");
			Call(b, "Main");
		}

		internal static void Enter(GameObject go)
		{
			foreach (MonoBehaviour b in go.components.OfType<MonoBehaviour>()) { b.awoken = b.started = false; }
			foreach (Transform child in go.transform.children) Enter(child.gameObject);
			if (go.active) foreach (MonoBehaviour b in go.components.OfType<MonoBehaviour>()) Wake(b);
		}

		internal static void Repoint(Component c, Dictionary<object, object> map)
		{
			for (Type t = c.GetType(); t != typeof(Component); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly))
					if (f.FieldType.IsClass && f.GetValue(c) is object v && map.TryGetValue(v, out object twin)) f.SetValue(c, twin);
		}

		/// <summary>One frame: Start for the new, FixedUpdate and a physics step, Update, coroutines, OnGUI, then the end of the frame.</summary>
		public static void Frame()
		{
			Time.Advance();
			foreach (MonoBehaviour b in Live().Where(b => !b.started).ToList())
			{
				if (!b.awoken) Wake(b);
				b.started = true;
				Call(b, "Start");
			}
			foreach (MonoBehaviour b in Live()) Call(b, "FixedUpdate");
			foreach (Rigidbody body in Objects.ToList().Where(o => o.active).Select(o => o.rigidbody).Where(r => r != null)) body.Step();
			// LateUpdate is never called here; Unity calls it after Update each frame.
			foreach (MonoBehaviour b in Live()) Call(b, "Update");
			foreach (Coroutine c in Routines.ToList())
			{
				if (c.owner.Gone || !c.owner.gameObject.active) Routines.Remove(c);
				else if (!c.done && c.Ready && Routines.Contains(c)) c.Advance();
			}
			// OnGUI is called once a frame here; Unity calls it once per GUI event, often several
			// times a frame.
			foreach (MonoBehaviour b in Live()) Call(b, "OnGUI");
			EndFrame();
		}

		static void EndFrame()
		{
			foreach (Object o in ToDestroy.ToList())
			{
				if (o is GameObject go) Remove(go);
				else if (o is Component c && c.gameObject.components.Remove(c))
				{
					c.destroyed = true;
					Routines.RemoveAll(r => r.owner == c);
				}
			}
			ToDestroy.Clear();
			Input.EndFrame();
			if (PendingLevel == null) return;
			object level = PendingLevel;
			PendingLevel = null;
			foreach (GameObject go in Objects.Where(o => !o.keep).ToList()) Remove(go);
			Application.loadedLevel = level is int i ? i : Array.IndexOf(Scenes, (string)level);
			Application.loadedLevelName = level is int n ? Scenes[n] : (string)level;
			Print($"[scene] {Application.loadedLevelName}");
			BuildScene(Application.loadedLevelName);
			Awaken();
		}

		static void Remove(GameObject go)
		{
			go.destroyed = true;
			go.components.ForEach(c => c.destroyed = true);
			Objects.Remove(go);
			Routines.RemoveAll(r => r.owner.gameObject == go);
			go.transform.parentTransform?.children.Remove(go.transform);
			foreach (Transform child in go.transform.children.ToList()) Remove(child.gameObject);
		}

		/// <summary>Starts the player on scene 0 with the given scene list.</summary>
		public static void Boot(string[] scenes, Action<string> buildScene)
		{
			Scenes = scenes;
			BuildScene = buildScene;
			PendingLevel = 0;
			EndFrame();
		}
	}
}
