// A plain stand-in for Unity's value types and static helpers, not Unity itself. Only the members
// that src/ calls. What a player would see or hear goes to standard output through Debug.Log.
using System.Collections.Generic;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;

		public Vector2 (float x, float y)
		{
			this.x = x;
			this.y = y;
		}

		public float magnitude { get { return (float)System.Math.Sqrt (x * x + y * y); } }

		public static Vector2 operator + (Vector2 a, Vector2 b) { return new Vector2 (a.x + b.x, a.y + b.y); }
		public static Vector2 operator * (Vector2 a, float d) { return new Vector2 (a.x * d, a.y * d); }
		public static implicit operator Vector3 (Vector2 v) { return new Vector3 (v.x, v.y, 0); }
		public static implicit operator Vector2 (Vector3 v) { return new Vector2 (v.x, v.y); }
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3 (float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public float magnitude { get { return (float)System.Math.Sqrt (x * x + y * y + z * z); } }

		public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator - (Vector3 a, Vector3 b) { return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator * (Vector3 a, float d) { return new Vector3 (a.x * d, a.y * d, a.z * d); }
	}

	public struct Quaternion
	{
		public float x, y, z, w;

		public static Quaternion identity { get { return new Quaternion { w = 1 }; } }

		/// <summary>
		/// The shortest turn that brings +z onto forward.
		/// </summary>
		public static Quaternion LookRotation (Vector3 forward)
		{
			// Ignores the up direction. Unity's LookRotation also keeps the result's up axis
			// toward world up, so wherever forward has both x and y parts, the two results differ
			// by a roll about forward.
			Vector3 f = forward * (1 / forward.magnitude);
			Quaternion q = new Quaternion { x = -f.y, y = f.x, w = 1 + f.z };
			float n = (float)System.Math.Sqrt (q.x * q.x + q.y * q.y + q.w * q.w);
			return n == 0 ? new Quaternion { y = 1 } : new Quaternion { x = q.x / n, y = q.y / n, w = q.w / n };
		}
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color (float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static implicit operator Color (Color32 c) { return new Color (c.r / 255f, c.g / 255f, c.b / 255f, c.a / 255f); }
	}

	public struct Color32
	{
		public byte r, g, b, a;

		public Color32 (byte r, byte g, byte b, byte a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static implicit operator Color32 (Color c) { return new Color32 (Byte (c.r), Byte (c.g), Byte (c.b), Byte (c.a)); }

		static byte Byte (float f)
		{
			return (byte)Mathf.Round (Mathf.Clamp (f, 0, 1) * 255);
		}
	}

	public static class Mathf
	{
		public static float Clamp (float value, float min, float max)
		{
			return value < min ? min : value > max ? max : value;
		}

		public static float Round (float f)
		{
			return (float)System.Math.Round (f);
		}

		public static int Min (int a, int b)
		{
			return a < b ? a : b;
		}
	}

	public static class Random
	{
		static readonly System.Random random = new System.Random ();

		/// <summary>
		/// Float: max included.
		/// </summary>
		public static float Range (float min, float max)
		{
			// NextDouble stays below 1, so max itself never comes back here, whereas Unity's float
			// Range can return it.
			return min + (float)random.NextDouble () * (max - min);
		}

		/// <summary>
		/// Int: max excluded.
		/// </summary>
		public static int Range (int min, int max)
		{
			return random.Next (min, max);
		}
	}

	/// <summary>
	/// Kept in memory for the run. An unset key reads 0.
	/// </summary>
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, object> prefs = new Dictionary<string, object> ();

		public static int GetInt (string key) { return prefs.TryGetValue (key, out object v) && v is int i ? i : 0; }
		public static void SetInt (string key, int value) { prefs[key] = value; }
		public static float GetFloat (string key) { return prefs.TryGetValue (key, out object v) && v is float f ? f : 0; }
		public static void SetFloat (string key, float value) { prefs[key] = value; }
		public static void DeleteAll () { prefs.Clear (); }
	}

	public static class Debug
	{
		public static void Log (object message)
		{
			System.Console.WriteLine (message);
		}
	}

	public static class Application
	{
		/// <summary>
		/// Opens nothing: it writes the address.
		/// </summary>
		public static void OpenURL (string url)
		{
			Debug.Log ("Open URL " + url);
		}
	}

	public class WaitForSeconds
	{
		public float seconds;

		public WaitForSeconds (float seconds)
		{
			this.seconds = seconds;
		}
	}
}
