// The start: a console program that does the Unity player's part. It boots scene 0, runs frames,
// and turns typed commands into input and physics contacts, printing what a player sees and hears.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;

static class Program
{
	/// <summary>
	/// Boot has already built and awoken scene 0 before the loop, so commands can name its objects
	/// at once; Start runs only when a command runs a frame. Reading stops at end of input or once
	/// Application.quitting is set.
	/// </summary>
	static void Main()
	{
		Engine.Boot(Scenes.List, Scenes.Build);
		string line;
		while (!Application.quitting && (line = Console.ReadLine()) != null)
			if (!string.IsNullOrWhiteSpace(line)) Commands.Run(line.Trim());
	}
}

static class Commands
{
	/// <summary>
	/// Reading with the invariant culture makes 0.5 mean the same in any locale; text that is not a
	/// number throws FormatException, which Run reports as unreadable.
	/// </summary>
	static float Number(string s) => float.Parse(s, CultureInfo.InvariantCulture);

	/// <summary>The contacts the host opened with touch and has not closed with leave; the physics engine reports them each step.</summary>
	static readonly List<(GameObject target, GameObject other, string kind)> contacts = new List<(GameObject, GameObject, string)>();

	static void Frames(int count)
	{
		for (int i = 0; i < count && !Application.quitting; i++)
		{
			// Each open contact is told Stay before every frame. A pair with a destroyed side
			// fails the bool test and is skipped, but it stays in the list until a leave removes
			// it.
			foreach (var (target, other, kind) in contacts.Where(c => c.target && c.other).ToList()) Deliver(target, other, kind + "Stay");
			Engine.Frame();
		}
	}

	/// <summary>
	/// An active object wins over a hidden one of the same name; among equals, the one added to
	/// Engine.Objects last wins.
	/// </summary>
	static GameObject Find(string name) =>
		Engine.Objects.LastOrDefault(o => o.name == name && o.active) ?? Engine.Objects.LastOrDefault(o => o.name == name);

	/// <summary>The object a command names, or null after saying there is none.</summary>
	static GameObject Named(string name)
	{
		GameObject go = Find(name);
		if (go != null) return go;
		Console.WriteLine($"nothing named {name} in the scene");
		return null;
	}

	static GUIElement Element(string name) => Find(name)?.Components.OfType<GUIElement>().FirstOrDefault();

	/// <summary>
	/// The middle of the element's screen box: a box at (100, 200) sized 56 by 20 gives (128, 210).
	/// </summary>
	static Vector3 Centre(GUIElement e)
	{
		Rect r = e.GetScreenRect();
		return new Vector3(r.x + r.width / 2, r.y + r.height / 2, 0);
	}

	/// <summary>
	/// Only the element's own active flag counts, not its parents'. An element at viewport x 1.5
	/// has its centre past the right edge, so it cannot be tapped or held.
	/// </summary>
	static bool OnScreen(GUIElement e) => e.gameObject.active && new Rect(0, 0, Screen.width, Screen.height).Contains(Centre(e));

	public static void Run(string line)
	{
		// Empty entries are dropped, so repeated spaces do not shift the arguments. Main never
		// passes a blank line, so a[0] exists.
		string[] a = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		try
		{
			switch (a[0])
			{
				case "frames": Frames(int.Parse(a[1])); break;
				// Seconds become frames by counting each frame as fixedDeltaTime, rounded: with a
				// fixedDeltaTime of 0.02, wait 1 runs 50 frames.
				case "wait": Frames((int)Math.Round(Number(a[1]) / Time.fixedDeltaTime)); break;
				case "tap": Tap(a); break;
				case "hold": Hold(a[1], Number(a[2]), int.Parse(a[3])); break;
				case "press": Input.buttonsDown.Add(a[1]); Frames(1); break;
				case "tilt": Input.acceleration = new Vector3(Number(a[1]), Number(a[2]), 0); break;
				case "swipe": Swipe(new Vector2(Number(a[1]), Number(a[2])), new Vector2(Number(a[3]), Number(a[4]))); break;
				case "touch": Contact(a, "Enter"); break;
				case "leave": Contact(a, "Exit"); break;
				case "place": Place(a); break;
				case "tip": Tip(a); break;
				case "load": Application.LoadLevel(a[1]); Frames(1); break;
				case "show": if (a.Length > 1) ShowObject(a[1]); else Show(); break;
				case "quit": Application.Quit(); break;
				default: Console.WriteLine($"unknown command: {a[0]} (tap, frames, wait, hold, press, tilt, swipe, touch, leave, place, tip, load, show, quit)"); break;
			}
		}
		catch (Exception e) when (e is IndexOutOfRangeException || e is FormatException)
		{
			Console.WriteLine($"cannot read: {line}");
		}
	}

	static void Tap(string[] a)
	{
		// Two arguments with a number first are a screen point, as in tap 120 40. Anything else
		// names a GUI element, which must be active with its centre on screen. One frame then runs
		// with the mouse down.
		if (a.Length == 3 && float.TryParse(a[1], NumberStyles.Float, CultureInfo.InvariantCulture, out float x))
			Input.mousePosition = new Vector3(x, Number(a[2]), 0);
		else if (Element(a[1]) is GUIElement e && OnScreen(e))
			Input.mousePosition = Centre(e);
		else
		{
			Console.WriteLine($"nothing named {a[1]} on screen");
			return;
		}
		Input.mouseDown = true;
		Frames(1);
	}

	/// <summary>An input axis held at a value, or a finger held on a GUI element, for some frames.</summary>
	static void Hold(string what, float value, int frames)
	{
		// A name that finds a GUI element holds a stationary touch at its centre, and value is
		// unused; any other name is an input axis held at value.
		if (Element(what) is GUIElement e)
		{
			if (!OnScreen(e))
			{
				Console.WriteLine($"nothing named {what} on screen");
				return;
			}
			Input.mousePosition = Centre(e);
			Input.touches.Add(new Touch { phase = TouchPhase.Stationary, position = Input.mousePosition });
		}
		else Input.axes[what] = value;
		Frames(frames);
		// This empties every touch, not just this one, and drops the axis, so nothing is still
		// held once the frames are done.
		Input.touches.Clear();
		Input.axes.Remove(what);
	}

	static void Swipe(Vector2 from, Vector2 to)
	{
		const int steps = 5;
		// This takes six frames: Began at from, then five steps of a fifth of the way, the last
		// one Ended. From (0, 0) to (100, 50) each delta is (20, 10), and the touch passes (20,
		// 10), (40, 20) up to (100, 50).
		Vector2 delta = new Vector2((to.x - from.x) / steps, (to.y - from.y) / steps);
		Input.touches.Add(new Touch { phase = TouchPhase.Began, position = from });
		Input.mousePosition = from;
		Frames(1);
		for (int i = 1; i <= steps; i++)
		{
			Input.touches[0] = new Touch { phase = i == steps ? TouchPhase.Ended : TouchPhase.Moved, position = new Vector2(from.x + delta.x * i, from.y + delta.y * i), deltaPosition = delta };
			Input.mousePosition = Input.touches[0].position;
			Frames(1);
		}
		Input.touches.Clear();
	}

	/// <summary>A contact the physics engine would report: OBJECT and the ball (or the object named after "by").</summary>
	static void Contact(string[] a, string phase)
	{
		GameObject target = Find(a[1]);
		GameObject other = a.Length > 3 && a[2] == "by" ? Find(a[3]) : GameObject.FindWithTag("Player");
		if (target == null || other == null)
		{
			Console.WriteLine($"nothing named {(target == null ? a[1] : a[3])} in the scene");
			return;
		}
		// If either side is a trigger, both get trigger messages. Enter is delivered at once,
		// before the frame that follows. Leave removes only contacts opened in the same order,
		// target first.
		string kind = target.collider.isTrigger || other.collider.isTrigger ? "OnTrigger" : "OnCollision";
		if (phase == "Enter") contacts.Add((target, other, kind));
		else contacts.RemoveAll(c => c.target == target && c.other == other);
		Deliver(target, other, kind + phase);
		Frames(1);
	}

	/// <summary>A contact message to both objects, each told of the other.</summary>
	static void Deliver(GameObject one, GameObject two, string message)
	{
		foreach (var (to, from) in new[] { (one, two), (two, one) })
		{
			// Trigger messages get the other side's Collider and collision messages a Collision
			// around it; Engine.Call drops the argument for a method without one. Unlike
			// SendMessage, this also reaches disabled behaviours and inactive objects.
			object contact = message.StartsWith("OnTrigger") ? from.collider : new Collision { collider = from.collider };
			foreach (MonoBehaviour b in to.Components.OfType<MonoBehaviour>().ToList()) Engine.Call(b, message, contact);
		}
	}

	static void Place(string[] a)
	{
		if (Named(a[1]) is GameObject go) go.transform.position = new Vector3(Number(a[2]), Number(a[3]), Number(a[4]));
	}

	/// <summary>A lever pushed over by the ball: its hinge turned to rotation X.</summary>
	static void Tip(string[] a)
	{
		// The number goes straight into the quaternion's x with w set to 1; it is not converted
		// from an angle.
		if (Named(a[1]) is GameObject go) go.transform.localRotation = new Quaternion { x = Number(a[2]), w = 1 };
		Frames(1);
	}

	static void ShowObject(string name)
	{
		if (Named(name) is GameObject go) Console.WriteLine($"  {name}{(go.active ? "" : " (hidden)")} at {go.transform.position} scale {go.transform.localScale}{(go.renderer.material.mainTexture is Texture t ? " looks " + t.name : "")}{(go.renderer.material.name is string m ? " material " + m : "")}");
	}

	static void Show()
	{
		Console.WriteLine($"scene {Application.loadedLevelName} at {Time.time:0.00} s");
		// Inactive objects are left out. Each object prints its text, else its GUI texture, else
		// its material's texture; tagged objects add a line with their place.
		foreach (GameObject go in Engine.Objects.Where(o => o.active))
		{
			if (go.guiText is GUIText t && !string.IsNullOrEmpty(t.text)) Console.WriteLine($"  text {go.name}: {t.text.Replace("\n", " / ")}");
			else if (go.guiTexture?.texture != null) Console.WriteLine($"  {go.name} shows {go.guiTexture.texture.name}");
			else if (go.renderer.material.mainTexture != null) Console.WriteLine($"  {go.name} looks {go.renderer.material.mainTexture.name}");
			if (go.tag != "Untagged") Console.WriteLine($"  {go.tag} {go.name} at {go.transform.position}");
		}
	}
}
