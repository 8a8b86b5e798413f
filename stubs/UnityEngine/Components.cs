// A plain stand-in for Unity's built-in components, Social and UI, not Unity itself: no physics,
// no rendering. Bodies move only when the example sets their positions; the example fills in each collision.
using System;
using UnityEngine.SocialPlatforms;

namespace UnityEngine
{
	/// <summary>
	/// Mass 1: a force or torque changes the velocity by as much.
	/// </summary>
	public class Rigidbody2D : Component
	{
		public Vector2 velocity;
		public float angularVelocity;
		public bool isKinematic;

		public void AddForce (Vector2 force)
		{
			velocity += force;
		}

		public void AddTorque (float torque)
		{
			angularVelocity += torque;
		}
	}

	public class Collider2D : Behaviour
	{
	}

	public class CircleCollider2D : Collider2D
	{
	}

	public class BoxCollider2D : Collider2D
	{
	}

	public class PointEffector2D : Behaviour
	{
	}

	public class Collision2D
	{
		public GameObject gameObject;
		public Vector2 relativeVelocity;
		public ContactPoint2D[] contacts;
	}

	public struct ContactPoint2D
	{
		public Vector2 point, normal;
	}

	public class SpriteRenderer : Behaviour
	{
		public Color color;
		public Sprite sprite;
	}

	/// <summary>
	/// Blank placeholder art.
	/// </summary>
	public class Sprite : Object
	{
	}

	public class Camera : Behaviour
	{
		public Color backgroundColor;
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Behaviour
	{
		public void PlayOneShot (AudioClip clip, float volumeScale)
		{
			// Writes the clip name and volume instead of playing the sound as Unity would; the
			// tests search for this line.
			Debug.Log ("Sound " + clip.name + " at volume " + volumeScale);
		}
	}

	public class ParticleSystem : Component
	{
		public bool isPlaying, loop = true;
		public float emissionRate, startSpeed;
		public Color startColor;
		public ColorOverLifetimeModule colorOverLifetime = new ColorOverLifetimeModule ();

		public void Play ()
		{
			// Only sets the flag and emits no particles, whereas Unity's Play starts emission.
			isPlaying = true;
		}

		public class ColorOverLifetimeModule
		{
			public MinMaxGradient color;
		}

		public struct MinMaxGradient
		{
			public Gradient gradient;

			public MinMaxGradient (Gradient gradient)
			{
				this.gradient = gradient;
			}
		}
	}

	public class Gradient
	{
		public GradientColorKey[] colorKeys;
		public GradientAlphaKey[] alphaKeys;

		public void SetKeys (GradientColorKey[] colorKeys, GradientAlphaKey[] alphaKeys)
		{
			this.colorKeys = colorKeys;
			this.alphaKeys = alphaKeys;
		}
	}

	public struct GradientColorKey
	{
		public Color color;
		public float time;

		public GradientColorKey (Color color, float time)
		{
			this.color = color;
			this.time = time;
		}
	}

	public struct GradientAlphaKey
	{
		public float alpha, time;

		public GradientAlphaKey (float alpha, float time)
		{
			this.alpha = alpha;
			this.time = time;
		}
	}

	/// <summary>
	/// Each call goes to the active platform, which Play Games sets.
	/// </summary>
	public static class Social
	{
		public static ISocialPlatform Active;

		public static ILocalUser localUser { get { return Active.localUser; } }

		public static void ReportScore (long score, string board, Action<bool> callback)
		{
			Active.ReportScore (score, board, callback);
		}

		public static void ReportProgress (string achievementID, double progress, Action<bool> callback)
		{
			Active.ReportProgress (achievementID, progress, callback);
		}

		public static void ShowAchievementsUI ()
		{
			Active.ShowAchievementsUI ();
		}
	}
}

namespace UnityEngine.SocialPlatforms
{
	public interface ILocalUser
	{
		bool authenticated { get; }
		void Authenticate (Action<bool> callback);
	}

	public interface ISocialPlatform
	{
		ILocalUser localUser { get; }
		void ReportScore (long score, string board, Action<bool> callback);
		void ReportProgress (string achievementID, double progress, Action<bool> callback);
		void ShowAchievementsUI ();
	}
}

namespace UnityEngine.SocialPlatforms.GameCenter
{
}

namespace UnityEngine.UI
{
	public class Image : Behaviour
	{
		public Color color;
		public Sprite sprite;
		public bool raycastTarget;
	}

	public class Text : Behaviour
	{
		public Color color;
	}

	public class ScrollRect : Behaviour
	{
		public float decelerationRate;
	}
}
