// Stand-in for the Unity engine: only the members that the scripts, the example and the tests call.
// It is not a rebuilt engine: nothing is drawn and no sound is made. The host (example/, tests/)
// plays the engine's part: it sets the screen and Event.current and sends Awake, Start and OnGUI.
using System;
using System.Collections.Generic;
using System.Reflection;
using N = System.Numerics;

namespace UnityEngine
{
	public class GameObject
	{
		public bool activeSelf { get; private set; } = true;

		public void SetActive (bool value) { activeSelf = value; }
	}

	public class Transform
	{
		public Vector3 position;
	}

	public class MonoBehaviour
	{
		public GameObject gameObject { get; } = new GameObject ();
		public Transform transform { get; } = new Transform ();
		public AudioSource audio { get; } = new AudioSource ();

		// Calls the method of that name, private ones too, as the engine sends its messages; each
		// OnGUI call starts with GUI.matrix identity and GUI.enabled true, as in the engine.
		public void SendMessage (string methodName)
		{
			if (methodName == "OnGUI") {
				GUI.matrix = Matrix4x4.identity;
				GUI.enabled = true;
			}
			GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Invoke (this, null);
		}
	}

	public class AudioSource
	{
		public bool isPlaying { get; private set; }

		public void Play () { isPlaying = true; }

		// Plays nothing.
		public static void PlayClipAtPoint (AudioClip clip, Vector3 position) { }
	}

	public class AudioClip { }
	public class Texture { }
	public class Texture2D : Texture { }
	public class GUIStyle { }

	public class GUISkin
	{
		public GUIStyle[] customStyles;
	}

	public static class Application
	{
		// The host builds the scene that LoadLevel records here.
		public static int loadedLevel;
		public static int levelCount;
		public static int targetFrameRate;

		public static void LoadLevel (int index) { loadedLevel = index; }
	}

	public static class Screen
	{
		public static int width, height;
	}

	// Kept in memory for the run.
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, object> prefs = new Dictionary<string, object> ();

		public static bool HasKey (string key) { return prefs.ContainsKey (key); }
		public static int GetInt (string key) { return prefs.GetValueOrDefault (key) is int value ? value : 0; }
		public static void SetInt (string key, int value) { prefs[key] = value; }
		public static string GetString (string key) { return prefs.GetValueOrDefault (key) as string ?? ""; }
		public static void SetString (string key, string value) { prefs[key] = value; }
		public static void Save () { }
		public static void DeleteAll () { prefs.Clear (); }
	}

	public static class Debug
	{
		public static void Log (object message) { Console.WriteLine (message); }
	}

	public struct Vector2
	{
		public float x, y;

		public Vector2 (float x, float y) { this.x = x; this.y = y; }
	}

	public struct Vector3
	{
		public static readonly Vector3 zero = new Vector3 ();
		public float x, y, z;

		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
	}

	// Only the identity rotation is called for.
	public struct Quaternion
	{
		public static readonly Quaternion identity = new Quaternion ();
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect (float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }

		public bool Contains (Vector2 point) { return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height; }
	}

	// Unity's meaning: (a * b).MultiplyPoint (p) is a.MultiplyPoint (b.MultiplyPoint (p)). System.Numerics
	// does the arithmetic with row vectors, so its products run the other way.
	public struct Matrix4x4
	{
		N.Matrix4x4 m;

		internal Matrix4x4 (N.Matrix4x4 m) { this.m = m; }

		public static Matrix4x4 identity { get { return new Matrix4x4 (N.Matrix4x4.Identity); } }

		public Matrix4x4 inverse { get { N.Matrix4x4.Invert (m, out var result); return new Matrix4x4 (result); } }

		// q is the identity, the only rotation there is here.
		public static Matrix4x4 TRS (Vector3 pos, Quaternion q, Vector3 s)
		{
			return new Matrix4x4 (N.Matrix4x4.CreateScale (s.x, s.y, s.z) * N.Matrix4x4.CreateTranslation (pos.x, pos.y, pos.z));
		}

		public static Matrix4x4 operator * (Matrix4x4 a, Matrix4x4 b) { return new Matrix4x4 (b.m * a.m); }

		public Vector3 MultiplyPoint (Vector3 point)
		{
			var v = N.Vector3.Transform (new N.Vector3 (point.x, point.y, point.z), m);
			return new Vector3 (v.X, v.Y, v.Z);
		}
	}

	public enum EventType { MouseDown, MouseUp }

	public class Event
	{
		// Set by the host; null: no input.
		public static Event current;
		public EventType type;
		public Vector2 mousePosition;
	}

	// GUI.matrix maps GUI coordinates to screen pixels (origin top left, y down).
	public static class GUI
	{
		public static Matrix4x4 matrix = Matrix4x4.identity;
		public static bool enabled = true;
		public static GUISkin skin;

		public static void DrawTexture (Rect position, Texture image) { }
		public static void Label (Rect position, Texture image) { }
		public static void BeginGroup (Rect position) { }
		public static void EndGroup () { }

		public static bool Button (Rect position, string text, GUIStyle style) { return Hit (position, EventType.MouseUp); }

		// True on each frame that the button is held.
		public static bool RepeatButton (Rect position, string text, GUIStyle style) { return Hit (position, EventType.MouseDown); }

		static bool Hit (Rect position, EventType type)
		{
			var e = Event.current;
			if (!enabled || e == null || e.type != type)
				return false;
			var p = matrix.inverse.MultiplyPoint (new Vector3 (e.mousePosition.x, e.mousePosition.y, 0));
			return position.Contains (new Vector2 (p.x, p.y));
		}
	}

	public static class GUIUtility
	{
		// Turns GUI.matrix by angle degrees, clockwise on screen, about pivotPoint.
		public static void RotateAroundPivot (float angle, Vector2 pivotPoint)
		{
			GUI.matrix = GUI.matrix * new Matrix4x4 (N.Matrix4x4.CreateRotationZ (angle * MathF.PI / 180, new N.Vector3 (pivotPoint.x, pivotPoint.y, 0)));
		}
	}
}
