// Stand-in for the Unity 4 engine (not Unity's code): physics, drawing, sound and animation
// components. Physics is not simulated: a force only changes the velocity it gives. Drawing, sound
// and animation keep what they are given so it can be read back.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Rigidbody2D : Component
	{
		public float mass = 1f;
		public Vector2 velocity;
		public float angularVelocity;

		public void AddForce(Vector2 force) { velocity = velocity + force * (Time.fixedDeltaTime / mass); }

		public void AddTorque(float torque) { angularVelocity += torque * Time.fixedDeltaTime / mass; }
	}

	public class Collider2D : Behaviour
	{
		internal virtual bool Overlaps(Vector2 point, float radius)
		{
			return (point - (Vector2)transform.position).magnitude <= radius;
		}
	}

	public class CircleCollider2D : Collider2D
	{
		public float radius = 0.5f;

		internal override bool Overlaps(Vector2 point, float r) { return base.Overlaps(point, r + radius); }
	}

	public class BoxCollider2D : Collider2D
	{
		public Vector2 size = new Vector2(1, 1);

		internal override bool Overlaps(Vector2 point, float r)
		{
			Vector2 d = point - (Vector2)transform.position;
			return System.Math.Abs(d.x) <= size.x / 2 + r && System.Math.Abs(d.y) <= size.y / 2 + r;
		}
	}

	public class Collision2D
	{
		public Collider2D collider;
	}

	public struct LayerMask
	{
		public int value;

		public static implicit operator int(LayerMask mask) { return mask.value; }
		public static implicit operator LayerMask(int value) { return new LayerMask { value = value }; }
	}

	public static class Physics2D
	{
		public static Vector2 gravity = new Vector2(0, -9.81f);

		public static Collider2D OverlapCircle(Vector2 point, float radius, int layerMask)
		{
			foreach (GameObject o in Host.objects.ToArray())
				foreach (Component c in o.components)
				{
					var col = c as Collider2D;
					if (col != null && col.enabled && o.activeInHierarchy && (layerMask & (1 << o.layer)) != 0 && col.Overlaps(point, radius))
						return col;
				}
			return null;
		}
	}

	public class Texture : Object { }

	public class Texture2D : Texture { }

	public class Sprite : Object { }

	public class Font : Object { }

	public class SpriteRenderer : Component
	{
		public Sprite sprite;
	}

	public class GUIText : Behaviour
	{
		public string text = "";
	}

	public class GUITexture : Behaviour
	{
		public Texture texture;
		public Rect pixelInset;

		/// <summary>The texture sits at its position in screen fractions, offset by pixelInset in pixels.</summary>
		public bool HitTest(Vector3 screenPosition)
		{
			Vector3 p = transform.position;
			return new Rect(p.x * Screen.width + pixelInset.x, p.y * Screen.height + pixelInset.y, pixelInset.width, pixelInset.height).Contains(screenPosition);
		}
	}

	public class AudioClip : Object
	{
		/// <summary>
		/// Every clip lasts one second unless this field is set. In Unity, length is read-only and
		/// comes from the clip's own data.
		/// </summary>
		public float length = 1f;
	}

	public class AudioSource : Behaviour
	{
		float playingUntil = -1f;

		/// <summary>Not Unity's: each clip played, for reading back.</summary>
		public readonly List<AudioClip> played = new List<AudioClip>();

		public bool isPlaying { get { return Time.time < playingUntil; } }

		public void PlayOneShot(AudioClip clip)
		{
			played.Add(clip);
			playingUntil = System.Math.Max(playingUntil, Time.time + (clip == null ? 0f : clip.length));
		}
	}

	public class Animator : Behaviour
	{
		readonly Dictionary<string, bool> values = new Dictionary<string, bool>();

		public void SetBool(string name, bool value) { values[name] = value; }

		/// <summary>
		/// A trigger stays set here until SetBool clears it. Unity resets a trigger once a
		/// transition uses it.
		/// </summary>
		public void SetTrigger(string name) { values[name] = true; }

		public bool GetBool(string name)
		{
			bool v;
			return values.TryGetValue(name, out v) && v;
		}
	}
}
